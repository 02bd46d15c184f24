/*
 * Holds a captcha as an image string paired with its key, nested under a captcha property.
 */
namespace BrariTia.Model.api
{
    public class Captcha
    {
        public CaptchaModel captcha { get; set; }
    }
    public class CaptchaModel
    {
        public string img { get; set; }
        public string key { get; set; }


    }
}
