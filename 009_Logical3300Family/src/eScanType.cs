/*
 * Scan types numbered 0 to 4 in declared order, OCXO being 0 and the default.
 */
namespace Logical3300Family {
   #region old --------
  public enum eScanType {OCXO,CField,RFPower,RF,StrayLight };
  #endregion ------- old
}
