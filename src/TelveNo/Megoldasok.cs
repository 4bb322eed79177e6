/*
 * Declares the two-valued outcome of a solution: good or not good.
 */
namespace TelveNo
{
    public enum megoldások_enum { jó, nemJó }
  
  
  
}
