/*
 * Declares a callback signature that receives a value's old and new states, both as untyped
 * objects.
 */
using System.Windows.Forms;

namespace EIOBoard_Punch
{
    public delegate void ValueChangedHandler(object Old, object New);
}
