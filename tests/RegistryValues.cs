/*
 * Lets a test run with chosen values of a local-machine registry key absent, then restores the
 * key. The constructor records each named value with its kind, deletes it, and notes the names
 * still present. Dispose first deletes names outside both sets, then writes the recorded values
 * back or deletes those that were absent.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace EIOBoardPunch.Tests
{
    /// <summary>
    /// Clears the named values of a registry key for a test and puts back what was there after it;
    /// values the test added under other names are removed.
    /// </summary>
    sealed class RegistryValues : IDisposable
    {
        readonly string subKey;
        readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        readonly Dictionary<string, RegistryValueKind> kinds = new Dictionary<string, RegistryValueKind>();
        readonly HashSet<string> others = new HashSet<string>();

        public RegistryValues(string key, params string[] names)
        {
            // Drops everything up to the first backslash, so "HKEY_LOCAL_MACHINE\Software\X"
            // becomes "Software\X". With no backslash, IndexOf gives -1 and the whole string is
            // kept. The key is always opened under LocalMachine.
            subKey = key.Substring(key.IndexOf('\\') + 1);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(subKey))
            {
                foreach (string name in names)
                {
                    object value = k.GetValue(name);
                    saved[name] = value;
                    if (value != null)
                    {
                        kinds[name] = k.GetValueKind(name);
                        k.DeleteValue(name);
                    }
                }
                // This runs after the deletes, so it holds only unlisted names. Dispose leaves
                // those names alone, keeping whatever the test wrote to them.
                others.UnionWith(k.GetValueNames());
            }
        }

        public void Dispose()
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(subKey))
            {
                foreach (string name in k.GetValueNames())
                    if (!others.Contains(name) && !saved.ContainsKey(name))
                        k.DeleteValue(name);
                foreach (KeyValuePair<string, object> pair in saved)
                {
                    if (pair.Value == null)
                        k.DeleteValue(pair.Key, false);
                    else
                        k.SetValue(pair.Key, pair.Value, kinds[pair.Key]);
                }
            }
        }
    }
}
