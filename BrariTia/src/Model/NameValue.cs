/*
 * String name/value pair whose constructor takes the name first and then the value; both stay
 * settable.
 */
namespace BrariTia.Model
{
    public class NameValue
    {
        public NameValue(string name, string value)
        {
            this.value = value;
            this.name = name;
        }
        public string value { get; set; }
        public string name { get; set; }
    }
}
