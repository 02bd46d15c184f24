/*
 * Id is the SQLite primary key; Title has no index or constraint.
 */
using System;
using SQLite;

namespace PrintEtiket.Model;

public class PrintFormatBase
{
    [PrimaryKey]
    public Guid Id { get; set; }
    public string Title { get; set; }
}
