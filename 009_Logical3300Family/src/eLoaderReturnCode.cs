/*
 * Loader result codes: Succeed and Successful are both 0, Failed is 1, and the specific errors
 * take 2 through 4.
 */
namespace Logical3300Family {
  public enum eLoaderReturnCode {
      Succeed=0,
    Successful = Succeed,
    Failed=1,
    ErrorNeedMnguBootloader1_06=2,
    ErrorNeedMnguApp4_06_221=3,
    ErrorNeedMnguAppLowerThan5_01_0=4
  }
}
