namespace WTCommTest
{
    /// <summary>
    /// The weight units. Pounds comes first: it is the display unit until unitConvert chooses another.
    /// </summary>
    public enum cWeightConvertTo
    {
        Pounds,
        Ounces,
        Kilograms,
        Grams
    }
}
