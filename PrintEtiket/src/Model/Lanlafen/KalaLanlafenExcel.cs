/*
 * A product row whose name, size, design and color text is either returned as set or decoded on
 * read. When FromDb is true, those four getters pass the stored text through DecodeNumber and then
 * ReversWords. Otherwise they return the raw value, and every setter stores raw text.
 */
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.Lanlafen;

public class KalaLanlafenExcel
{
    private string _kalaName;
    private string _size;
    private string _design;
    private string _color;

    [DisplayName("کد کالا")]
    public string KalaCode { get; set; }

    [DisplayName("عنوان کالا")]
    public string KalaName
    {
        get => FromDb ? ReversWords(DecodeNumber(_kalaName)) : _kalaName;
        set => _kalaName = value;
    }

    [DisplayName("بارکد")]
    public string SerialJoin { get; set; }


    [DisplayName("سایز")]
    public string Size
    {
        get => FromDb ? ReversWords(DecodeNumber(_size)).Trim() : _size;
        set => _size = value;
    }

    [DisplayName("طرح")]
    public string Design
    {
        get => FromDb ? ReversWords(DecodeNumber(_design)).Trim() : _design;
        set => _design = value;
    }

    [DisplayName("رنگ")]
    public string Color
    {
        get => FromDb ? ReversWords(DecodeNumber(_color)).Trim() : _color;
        set => _color = value;
    }
    /// <summary>
    /// Checked on every get, so changing it after loading switches the getters between raw and
    /// decoded text. When it is true, a null backing field makes DecodeNumber throw.
    /// </summary>
    [DisplayName("بانک اطلاعاتی")]
    public bool FromDb { get; set; }

    /// <summary>
    /// Maps ten listed characters to the digits 0 to 9, then swaps '(' and ')' by using '#' as a
    /// temporary marker.
    /// </summary>
    public string DecodeNumber(string input)
    {
        return input.Replace('¹', '0')
            .Replace('±', '1')
            .Replace('‚', '2')
            .Replace('ƒ', '3')
            .Replace('„', '4')
            .Replace('…', '5')
            .Replace('†', '6')
            .Replace('‡', '7')
            .Replace('ˆ', '8')
            .Replace('‰', '9')
            .Replace(')', '#')
            .Replace('(', ')')
            .Replace('#', '(');
    }

    /// <summary>
    /// Joins the space-separated words in reverse order, each followed by one space: "b a" gives "a
    /// b ". That trailing space is why Size, Design and Color call Trim.
    /// </summary>
    public string ReversWords(string input)
    {
        string[] rarr = input.Split(' ');
        int i = rarr.Length - 1;
        int j = i;
        string origstr = "";
        while (j >= 0)
        {
            origstr += rarr[j] + " ";
            j--;
            i--;
        }
        return origstr;

    }
}
