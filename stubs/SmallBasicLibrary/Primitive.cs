// Stand-in for Microsoft.SmallBasic.Library.Primitive, which no registry serves: the value of every
// variable, a text or a number, with only the conversions and operators that the program uses.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// A text or a number. Numbers are decimals written in the invariant culture; an unset value is
  /// empty, and counts as 0 for arithmetic.
  /// </summary>
  public struct Primitive
  {
    private readonly string text;

    private Primitive(string text)
    {
      this.text = text;
    }

    public static implicit operator Primitive(string text)
    {
      return new Primitive(text);
    }

    public static implicit operator Primitive(decimal number)
    {
      return new Primitive(number.ToString("0.############################", CultureInfo.InvariantCulture));
    }

    public static implicit operator bool(Primitive value)
    {
      return string.Equals(value.text, "true", System.StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Adds two numbers, and joins the two as text otherwise.
    /// </summary>
    public static Primitive operator +(Primitive a, Primitive b)
    {
      decimal x, y;
      if (a.TryNumber(out x) && b.TryNumber(out y))
      {
        return x + y;
      }
      return a.ToString() + b.ToString();
    }

    public static Primitive operator -(Primitive a, Primitive b)
    {
      return a.AsNumber() - b.AsNumber();
    }

    public static Primitive operator *(Primitive a, Primitive b)
    {
      return a.AsNumber() * b.AsNumber();
    }

    public static Primitive operator /(Primitive a, Primitive b)
    {
      return a.AsNumber() / b.AsNumber();
    }

    /// <summary>
    /// Compares two numbers by value, and anything else as text.
    /// </summary>
    public static Primitive operator ==(Primitive a, Primitive b)
    {
      decimal x, y;
      if (a.TryNumber(out x) && b.TryNumber(out y))
      {
        return Truth(x == y);
      }
      return Truth(a.ToString() == b.ToString());
    }

    public static Primitive operator !=(Primitive a, Primitive b)
    {
      return Truth(!(a == b));
    }

    public static Primitive operator >=(Primitive a, Primitive b)
    {
      return Truth(a.AsNumber() >= b.AsNumber());
    }

    public static Primitive operator <=(Primitive a, Primitive b)
    {
      return Truth(a.AsNumber() <= b.AsNumber());
    }

    public override string ToString()
    {
      return this.text ?? "";
    }

    internal decimal AsNumber()
    {
      decimal number;
      return this.TryNumber(out number) ? number : 0m;
    }

    private bool TryNumber(out decimal number)
    {
      number = 0m;
      return string.IsNullOrEmpty(this.text) || decimal.TryParse(this.text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }

    private static Primitive Truth(bool value)
    {
      return value ? "True" : "False";
    }
  }
}
