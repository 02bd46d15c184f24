/*
 * Stores an image in SQLite. The shared unique index allows only one row per pair of design and
 * color texts, compared as stored.
 */
using SQLite;
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.Lanlafen;

public class KalaImageLanlafenExcel
{
    [PrimaryKey]
    public Guid Id { get; set; }

    [DisplayName("عنوان")]
    public string Title { get; set; }

    [Indexed(Name = "KalaImageLanlafenExcel_UIX", Unique = true), DisplayName("طرح")]
    public string DesignName { get; set; }

    [Indexed(Name = "KalaImageLanlafenExcel_UIX", Unique = true), DisplayName("رنگ")]
    public string ColorName { get; set; }

    public byte[] ImageByte { get; set; }
}
