using System.Collections.Generic;

namespace HelperLibrary
{
    /// <summary>
    /// The typed list that query parameters travel in.
    /// </summary>
    public class ArrayList<T> : List<T>
    {
    }
}
