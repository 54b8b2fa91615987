/*
 * Polarity with implicit values: Positive is 0 and the default, Negative 1, Na 2.
 */
namespace Logical3300Family
{
    public enum ePolarity
    {
        Positive, Negative, Na
    }
}
