/*
 * Adds to the sensor dependency two extra tooltip lines and a load-time step. The step derives one
 * property from the saved sensitivity value through CRASSensitivity.
 */
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class CTopProSensDependency : CSensorDependency
  {
    private CRASSensitivity m_oRasSensitivity;

    public CTopProSensDependency( IEnvironment Env )
      : base( Env )
    {
      // Created with false as its second argument, and used both to map a sensitivity to a cell
      // type and to convert a save value.
      this.m_oRasSensitivity = new CRASSensitivity( this.m_oEnv, false );
    }

    public override bool OnUpdateOfToolTip( IConfigurationNode oCurrentNode )
    {
      bool result = base.OnUpdateOfToolTip( oCurrentNode );
      string sAvoidSensor = oCurrentNode.GetPropertyValue( this.m_oEnv.GetResource( 30100 ) );
      string sSensitivity = oCurrentNode.GetPropertyValue( this.m_oEnv.GetResource( 20076 ) );
      string sCellType = this.m_oRasSensitivity.GetCellType( sSensitivity );
      // Appended after the base tooltip, giving "...\n<84964> : value\n<84969> : cell type".
      oCurrentNode.m_sToolTip += "\n" + this.m_oEnv.GetResource( 84964 ) + " : " + sAvoidSensor + "\n" +
                                 this.m_oEnv.GetResource( 84969 ) + " : " + sCellType;
      return result;
    }

    public override bool OnLoadFromSavedFile( IConfigurationNode oCurrentNode )
    {
      bool result = base.OnLoadFromSavedFile( oCurrentNode );
      // m_oHelperClass comes from the base class. On every load, the converted save value of
      // property 20076 overwrites property 30105.
      string sSaveValue = this.m_oHelperClass.GetSaveValue( this.m_oEnv.GetResource( 20076 ), oCurrentNode );
      string sSensitivity = this.m_oRasSensitivity.GetCellTypeFromSaveValue( sSaveValue );
      oCurrentNode.SetPropertyValue( this.m_oEnv.GetResource( 30105 ), sSensitivity );
      return result;
    }
  }
}
