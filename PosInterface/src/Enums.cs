namespace PosInterface
{
    public class Enums
    {
        public enum TransactionType
        {
            Sale
        }
    }
}
