/*
 * Pairs a string Code with raw picture bytes; Picture is null until assigned.
 */
namespace PrintEtiket.Model.Branelia
{
    public class PubImages
    {
        public string Code { get; set; }
        /// <summary>
        /// PubPictureType = 2
        /// </summary>
        public byte[] Picture { get; set; }
    }
}
