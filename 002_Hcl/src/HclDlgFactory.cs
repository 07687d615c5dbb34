using System;
using Hnc.Controls;
using Hnc.Office.Dlg;

namespace Hcl
{
    /// <summary>
    /// Makes the module's dialogs by class name (Hcl.Dialog.&lt;name&gt;, built with the control
    /// engine); other names go to the framework's factory.
    /// </summary>
    public class HclDlgFactory : DlgFactory
    {
        private readonly Engine engine;

        public HclDlgFactory(Engine engine)
            : base(engine)
        {
            this.engine = engine;
        }

        public override ParameterSetDlg Create(string dlgName)
        {
            Type type = typeof(HclDlgFactory).Assembly.GetType("Hcl.Dialog." + dlgName);
            if (type != null && typeof(ParameterSetDlg).IsAssignableFrom(type) && type.GetConstructor(new[] { typeof(Engine) }) != null)
            {
                return (ParameterSetDlg)Activator.CreateInstance(type, engine);
            }
            return base.Create(dlgName);
        }
    }
}
