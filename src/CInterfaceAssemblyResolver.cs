/*
 * Makes the current AppDomain load one specific assembly from a configured folder when normal
 * loading fails. Setting Path first runs the static constructor, which registers Resolver, so set
 * it before that load is attempted.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace c
{
    internal sealed class CInterfaceAssemblyResolver
    {
        private static string m_path;

        private static AssemblyName m_assemblyName;

        public static string Path
        {
            set
            {
                // Only a folder should be assigned: a backslash and fixed file name are appended,
                // so "C:\lib" becomes "C:\lib\" plus that name.
                m_path = value + "\\NationalInstruments.LabVIEW210.dll";
            }
            get
            {
                return m_path;
            }
        }

        public static Assembly Resolver(object sender, ResolveEventArgs args)
        {
            string text = null;
            Assembly assembly = null;
            Assembly result;
            try
            {
                text = args.Name;
                // Case-insensitive prefix match, since the requested name may carry version and
                // culture; other names return null.
                if (text != null && text.Length > 0 && text.Trim().ToLower(CultureInfo.InvariantCulture).StartsWith("nationalinstruments.labview210", true, CultureInfo.InvariantCulture))
                {
                    assembly = Assembly.LoadFrom(m_path);
                }

                result = assembly;
            }
            catch (Exception)
            {
                // Any load failure, including an unset path, returns null.
                result = null;
            }

            return result;
        }

        static CInterfaceAssemblyResolver()
        {
            m_path = null;
            m_assemblyName = null;
            AppDomain.CurrentDomain.AssemblyResolve += Resolver;
        }
    }
}
