namespace alrato.DeskTop.eFactor;

/// <summary>
/// FactorUpdate TypeCall of the invoice form: 1 add, 2 edit. AddEdit, the edit of a saved record
/// (the invoice after each save, a customer or good opened from the invoice), is an edit too.
/// </summary>
public enum eFactorTypeCall : byte
{
  Add = 1,
  Edit = 2,
  AddEdit = 2
}

/// <summary>
/// Access codes (AccessLevel.iAccessLevel): a part's code plus the operation.
/// </summary>
public enum eUserAllow
{
  Edit = 2,
  Entity = 100100,
  Customer = 100200
}

/// <summary>
/// PrintFormat.iType of a print.
/// </summary>
public enum eFormatPrint : byte
{
  Factor = 1
}

/// <summary>
/// FactorUpdate TypeCall that sets the invoice's status in the tax system: 7 not sent, 8 registered.
/// </summary>
public enum eLogType : byte
{
  FactorControlNotSentInSystem = 7,
  FactorControlSuccessSentInSystem = 8
}
