/*
 * Registers the 4533 plug-in with the host and creates its per-session objects. InstanciateMib
 * builds a Model4533 and a GPS4533Mib and copies identity data into it from the host's mib. Open
 * and GetProductionControl hand that mib to a Logical4533Form or a ProductionControl. The mib
 * field holds whatever InstanciateMib last created, and stays null until the first call. The form
 * field holds only the latest form opened.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using CYMETRA;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;

namespace Logical4533Family
{
  [ClassInterface( ClassInterfaceType.None )]
  [Guid( "F476BC85-025E-48CC-A1BB-102E22D2C1C4" )]
  public class Torvalix4533PlugIn : CMPlugInBase, System.IDisposable
  {
    #region members

    private System.Windows.Forms.Form form;
    private bool disposed = false;
    private IGPS4533Mib mib;

    #endregion //members

    #region constructor/destructor
    /// <summary>
    /// Both constructors run Init, so name, version, families and icon are set the same way with or
    /// without a client interface.
    /// </summary>
    public Torvalix4533PlugIn()
    {
      Init();
    }

    public Torvalix4533PlugIn( ICMClient IClientInterface )
      : base( IClientInterface )
    {
      Init();
    }

    ~Torvalix4533PlugIn()
    {
      Dispose( false );
    }

    public void Dispose()
    {
      this.Dispose( true );
      GC.SuppressFinalize( this );
    }

    /// <summary>
    /// Only the form is released, and only on an explicit Dispose with a form that is not yet
    /// disposed.
    /// </summary>
    private void Dispose( bool disposing )
    {
      if( !this.disposed )
      {
        if( disposing && ( form != null ) && ( !form.IsDisposed ) )
        {
          form.Dispose();
        }
        disposed = true;
      }
    }

    #endregion //constructor/destructor
    #region methods

    #region public methods

    private void Init()
    {
      NamePlugIn = "Torvalix4533";
      Description = "4533 Clocks";
      IsCommonPlugIn = false;
      Version pluginVersion = Assembly.GetExecutingAssembly().GetName().Version;
      // Minor is padded to two digits, so an assembly version 3.7 gives the string "3.07".
      Version = CYMETRA.Utilities.Format( "{0}.{1}", pluginVersion.Major, pluginVersion.Minor.ToString( "00", CultureInfo.InvariantCulture ) );
      SupportedFamily.Add( eModuleFamily.f_4549 );
      SupportedVariant.Add( "ALL" );
      PlugInIconImage = global::GaltaRen.Properties.Resources.logical;
      form = null;
      mib = null;
    }

    public override Form Open( CYMETRA.ICMClientBase parent, params object[] list )
    {
      // Needs both a client interface and a parent, otherwise returns null; a non-empty list must
      // hold a string at index 0, which is used as the path given to the form.
      if( (this.ClientInterface != null) && (parent != null) )
      {
        IDebugLog debugLog = ClientInterface.DebugInfo;
        string nePath = String.Empty;

        if( ( list != null ) && ( list.Length > 0 ) )
        {
          nePath = (string)list[0];
        }
        // Each call creates a new form and replaces the field, so BringToFront and Dispose reach
        // only the most recent form.
        form = new Logical4533Form( parent, mib, debugLog, nePath );
        form.Show();

        return form;
      }
      return null;
    }

    public override ProductionUserControl GetProductionControl()
    {
      return new ProductionControl( mib );
    }

    public override bool BringToFront()
    {
      if( form != null && !form.IsDisposed )
      {
        form.BringToFront();
        return true;
      }
      return false;
    }

    public override ICMCom InstantiateComStub( int HardwareVersion, eModuleFamily family )
    {
      return new CM4533ComStub();
    }

    public override ICommonMib InstanciateMib()
    {
      string mibVariant = null;
      CYMETRA.eModuleFamily mibFamily = default( CYMETRA.eModuleFamily );
      ClientInterface.Mib.GetMibFamily( out mibFamily, out mibVariant );

      IDebugLog debugLog = ClientInterface.DebugInfo;

      // The previous mib's polling is stopped before it is replaced, so a polling thread from the
      // old mib does not keep running next to the new one.
      if( this.mib != null )
        this.mib.StopPolling();

      Model4533 model = new Model4533( debugLog );
      this.mib = new GPS4533Mib( model, ClientInterface.Comm, ClientInterface.UserMode, debugLog );
      IGPS4533Mib gps4533Mib = this.mib;

      // Family, variant, session, logged user and supported functionalities are copied from the
      // host's mib, so the new mib starts with the host's session data.
      this.mib.SetMibFamilyAndVariant( mibFamily, mibVariant );
      this.mib.SessionId = ClientInterface.Mib.SessionId;
      this.mib.LoggedUser = ClientInterface.Mib.LoggedUser;
      this.mib.SetMibSupportedFunctionalities( ClientInterface.Mib.GetMibSupportedFunctionalities() );
 
      this.mib.IsEquipmentDetected = true;

      return gps4533Mib;
    }

    #endregion
    #endregion
  }
}
