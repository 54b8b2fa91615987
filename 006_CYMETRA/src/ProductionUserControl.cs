using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// The menus a plug-in offers for production.
    /// </summary>
    public class ProductionMenus
    {
    }

    /// <summary>
    /// The production control a plug-in gives through GetProductionControl.
    /// </summary>
    public class ProductionUserControl : UserControl
    {
        protected ProductionMenus menus;

        public ProductionUserControl(ProductionMenus menus)
        {
            this.menus = menus;
        }

        public virtual CmdResult SetProductionBypass()
        {
            return null;
        }

        public virtual CmdResult SetProductionNoBypass()
        {
            return null;
        }
    }

    /// <summary>
    /// The production control of the plug-ins that have no menus of their own.
    /// </summary>
    public class ProductionControl : ProductionUserControl
    {
        private ICommonMib mib;

        public ProductionControl(ICommonMib mib) : base(new ProductionMenus())
        {
            this.mib = mib;
        }
    }
}
