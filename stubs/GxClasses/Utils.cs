// Stand-in for the GeneXus .NET runtime (GxClasses), which no package registry serves: text, number
// and date helpers, collections and structured types, with only the members that this project
// calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using GeneXus.Application;
using Newtonsoft.Json;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      /// <summary>
      /// Ordinal comparison in which trailing blanks do not count, so "ABC " equals "ABC".
      /// </summary>
      public static int StrCmp( string s1, string s2 )
      {
         return String.CompareOrdinal(RTrim(s1), RTrim(s2));
      }

      public static string Upper( string s )
      {
         return (s ?? "").ToUpperInvariant();
      }

      public static string RTrim( string s )
      {
         return (s ?? "").TrimEnd(' ');
      }

      public static string Trim( string s )
      {
         return (s ?? "").Trim(' ');
      }

      public static string Concat( string s1, string s2, string separator )
      {
         return s1 + separator + s2;
      }
   }

   public static class NumberUtil
   {
      /// <summary>
      /// The number that the text holds, with decimalPoint as its decimal separator; text that is
      /// not a number gives 0.
      /// </summary>
      public static decimal Val( string text, string decimalPoint )
      {
         NumberFormatInfo format = new NumberFormatInfo { NumberDecimalSeparator = decimalPoint };
         decimal value;
         return Decimal.TryParse((text ?? "").Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, format, out value) ? value : 0;
      }
   }

   public class LocalUtil
   {
      private static readonly string[] DateTimeFormats = { "d/M/yyyy", "d/M/yyyy H:m", "d/M/yyyy H:m:s" };

      /// <summary>
      /// Text in this context's date order, day/month/year, with an optional time, as a DateTime;
      /// empty or invalid text gives DateTime.MinValue. dateFormat is not consulted: this context
      /// has no other date order.
      /// </summary>
      public DateTime CToT( string text, int dateFormat )
      {
         DateTime value;
         return DateTime.TryParseExact((text ?? "").Trim(), DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
      }

      /// <summary>
      /// A whole number laid out on a numeric picture: 9 is a digit, Z a digit left blank where only
      /// leading zeros remain, and any other character a separator that shows only right of a
      /// digit. 1234 on "Z,ZZZ,ZZZ,ZZ9" gives "        1,234".
      /// </summary>
      public string Format( decimal value, string picture )
      {
         string digits = Math.Abs(Math.Round(value, MidpointRounding.AwayFromZero)).ToString(CultureInfo.InvariantCulture);
         char[] text = picture.ToCharArray();
         int next = digits.Length;
         for ( int i = text.Length - 1; i >= 0; i-- )
         {
            if ( text[i] == '9' || text[i] == 'Z' )
            {
               text[i] = next > 0 ? digits[--next] : (text[i] == '9' ? '0' : ' ');
            }
         }
         for ( int i = 0; i < text.Length && !Char.IsDigit(text[i]); i++ )
         {
            text[i] = ' ';
         }
         return new string(text);
      }
   }

   public static class GXUtil
   {
      /// <summary>
      /// The server's event log is its standard error.
      /// </summary>
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

   public class GxSimpleCollection<T>
   {
      private readonly List<T> items = new List<T>();

      public int Count
      {
         get { return items.Count; }
      }

      /// <summary>
      /// Inserts at the 1-based position index; 0 adds at the end.
      /// </summary>
      public void Add( T item, int index )
      {
         if ( index == 0 )
         {
            items.Add(item);
         }
         else
         {
            items.Insert(index - 1, item);
         }
      }

      /// <summary>
      /// The item at the 1-based position index.
      /// </summary>
      public T Item( int index )
      {
         return items[index - 1];
      }

      public string ToJSonString( bool includeState )
      {
         return JsonConvert.SerializeObject(items);
      }
   }

   public abstract class GxUserType
   {
      protected IGxContext context;

      /// <summary>
      /// Reads the type from XML text whose root element is sName in the namespace sNameSpace.
      /// Empty or malformed text, or another root, leaves the type as it was and gives false.
      /// </summary>
      public bool FromXml( string s, object messages, string sName, string sNameSpace )
      {
         XElement root;
         try
         {
            root = XElement.Parse(s ?? "");
         }
         catch ( XmlException )
         {
            return false;
         }
         if ( root.Name != XName.Get(sName, sNameSpace) )
         {
            return false;
         }
         readxml(root);
         return true;
      }

      /// <summary>
      /// Reads the type's fields from the child elements, which are in the element's namespace.
      /// </summary>
      public abstract void readxml( XElement element );
   }
}
