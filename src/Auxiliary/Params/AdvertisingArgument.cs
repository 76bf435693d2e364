/*
 * Display advertising text with its speed and timeout; both are single bytes from 0 to 255.
 */
namespace Raso01SknoService.Auxiliary.Params
{
    public class AdvertisingArgument
    {
        public string DisplayPublicityText { get; set; }
        public byte DisplayPublicitySpeed { get; set; }
        public byte DisplayPublicityTimeout { get; set; }
        
       
        
    }
}
