using System;
using SQLite;
using System.ComponentModel;

namespace PrintEtiket.Model;

/// <summary>
/// Stored image for one combination of main group and property codes. All twelve code columns share
/// one unique index, so that combination can hold only one image.
/// </summary>
public class KalaImage
{
    [PrimaryKey]
    public Guid Id { get; set; }

    [DisplayName("عنوان")]
    public string Title { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد گروه اصلی")]
    public short PrgId { get; set; }

    /// <summary>
    /// In SQLite a NULL in a unique index never equals another NULL. Two rows that differ only
    /// where one has a null code therefore do not conflict here; Codes holds them to one image.
    /// </summary>
    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول")]
    public long? Prop1Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول2")]
    public long? Prop2Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول3")]
    public long? Prop3Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول4")]
    public long? Prop4Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول5")]
    public long? Prop5Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول6")]
    public long? Prop6Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول7")]
    public long? Prop7Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول8")]
    public long? Prop8Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول9")]
    public long? Prop9Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول10")]
    public long? Prop10Id { get; set; }

    [Indexed(Name = "KalaImage_UIX", Unique = true), DisplayName("کد ویژگی محصول11")]
    public long? Prop11Id { get; set; }

    /// <summary>
    /// The group and property codes in one text, a null code as empty, so its unique index also
    /// holds a combination with null codes to one image. Computed; a stored value is not read back.
    /// </summary>
    [Indexed(Name = "KalaImage_Codes_UIX", Unique = true)]
    public string Codes
    {
        get => $"{PrgId}/{Prop1Id}/{Prop2Id}/{Prop3Id}/{Prop4Id}/{Prop5Id}/{Prop6Id}/{Prop7Id}/{Prop8Id}/{Prop9Id}/{Prop10Id}/{Prop11Id}";
        set { }
    }

    /// <summary>
    /// Raw image bytes, stored as a blob by sqlite-net.
    /// </summary>
    public byte[] ImageByte { get; set; }
}
