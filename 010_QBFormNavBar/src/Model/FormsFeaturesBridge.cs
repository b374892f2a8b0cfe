/*
 * Declares the native FeaturesBridge exports and wraps them in Wpf2QBForms, the object that
 * ControlData holds as Connect2Bridge. A command flows from ControlDataCmdHandler to a Wpf2QBForms
 * method and then to the matching native function with the same arguments. Strings are marshalled
 * as ANSI LPStr, converted with the system code page.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace QBFormNavBar.Model
{
    /// <summary>
    /// Only static P/Invoke declarations. The DLL and each entry point are resolved on first call,
    /// so a missing library or export throws at that call rather than at startup.
    /// </summary>
    internal class FormsFeaturesBridge
    {
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnExecuteQBCommandQBFormNavBar([MarshalAs(UnmanagedType.LPStr)] string cmd);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnExecutePropertyChangedQBFormNavBar([MarshalAs(UnmanagedType.LPStr)] string propertyValue, [MarshalAs(UnmanagedType.LPStr)] string propertyName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnExecuteMenuAppMsgQBFormNavBar([MarshalAs(UnmanagedType.LPStr)] string cmd);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandlePTxnBtn([MarshalAs(UnmanagedType.LPStr)] string pTxnBtnName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandleTxnBtn([MarshalAs(UnmanagedType.LPStr)] string TxnBtnName);

        /// <summary>
        /// bool parameters and returns use default marshaling, a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnFormResizeOnRibbonExpandCollapse(bool bIsMinimizedRibbon);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandlePaymentToolBarBtn([MarshalAs(UnmanagedType.LPStr)] string pToolBarBtnName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void HandleSalesToolBarBtn([MarshalAs(UnmanagedType.LPStr)] string pToolBarBtnName);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern void OnSuperMaxMode(bool bIsSuperMaxMode);

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern bool IsAccountantCopy();

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern bool GetPrintCreditMemoStatus();

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern string GetIPNEmail();

        [DllImport("FeaturesBridge.DLL", CharSet = CharSet.Ansi)]
        public static extern string GetIPDSearchTransURL();
    }

    /// <summary>
    /// Instance wrapper over the static declarations; each method forwards its arguments unchanged,
    /// so control entries can share one bridge object.
    /// </summary>
    public class Wpf2QBForms
    {
        public void InvokeQBCmd(String qbCmd)
        {
            FormsFeaturesBridge.OnExecuteQBCommandQBFormNavBar(qbCmd);
        }

        public void InvokePropertyChanged(String value, String name)
        {
            FormsFeaturesBridge.OnExecutePropertyChangedQBFormNavBar(value, name);
        }

        public void InvokeMenuCmd(String menuCmd)
        {
            FormsFeaturesBridge.OnExecuteMenuAppMsgQBFormNavBar(menuCmd);
        }

        public void HandlePTxnBtn(String pTxnBtnName)
        {
            FormsFeaturesBridge.HandlePTxnBtn(pTxnBtnName);
        }

        public void HandleTxnBtn(String TxnBtnName)
        {
            FormsFeaturesBridge.HandleTxnBtn(TxnBtnName);
        }

        public void FrmResizeOnExpandCollapseRibbon(bool bIsMinimizedRibbon)
        {
            FormsFeaturesBridge.OnFormResizeOnRibbonExpandCollapse(bIsMinimizedRibbon);
        }

        public void SetSuperMaxMode(bool bIsSuperMaxMode)
        {
            FormsFeaturesBridge.OnSuperMaxMode(bIsSuperMaxMode);
        }

        public void HandlePaymentToolBarBtn(String pToolBarBtnName)
        {
            FormsFeaturesBridge.HandlePaymentToolBarBtn(pToolBarBtnName);
        }

        public void HandleSalesToolBarBtn(String pToolBarBtnName)
        {
            FormsFeaturesBridge.HandleSalesToolBarBtn(pToolBarBtnName);
        }

        /// <summary>
        /// The only wrapper that catches. Any exception from the native call, such as a missing
        /// DLL, is shown in a message box and false is returned.
        /// </summary>
        public bool IsAccountantCopy()
        {
            bool bRetVal = false;
            try
            {
                bRetVal = FormsFeaturesBridge.IsAccountantCopy();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            return bRetVal;
        }

        public String GetIPNEmail()
        {
            return FormsFeaturesBridge.GetIPNEmail();
        }

        /// <summary>
        /// Static, unlike the other wrappers, so it can be called without a bridge instance.
        /// </summary>
        static public String GetIPDSearchTransURL()
        {
            return FormsFeaturesBridge.GetIPDSearchTransURL();
        }
    }
}
