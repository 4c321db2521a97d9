/*
 * Loads a shared WPF resource dictionary from the assembly's XAML resources on first access, then
 * returns the cached instance on every later access.
 */
using System;
using System.Windows;
using Autodesk.AutoCAD.Internal.PreviousInput;
namespace Autodesk.AutoCAD.MacroRecorder
{
    class Module
    {
        static ResourceDictionary m_resourceDictionary = null; 
        internal static ResourceDictionary Resources 
        {
            get 
            {
                if(m_resourceDictionary == null)
                {
                    // Relative pack URI resolved against the AcMr assembly's own component
                    // resources.
                    Uri uri = new Uri("/AcMr;component/Resources/Resources.xaml", UriKind.Relative);
                    m_resourceDictionary = (ResourceDictionary)Application.LoadComponent(uri);
                }
                return m_resourceDictionary; 
            } 
        }
    }
}
