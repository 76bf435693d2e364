/*
 * Six header lines and four footer lines as plain strings, filled by the header view and exposed
 * by its controller; no length or null checks are made.
 */
namespace Raso01SknoService.Auxiliary.Params
{
    public class HeaderArgument
    {
        public string HeaderLine1 { get; set; }

        public string HeaderLine2 { get; set; }

        public string HeaderLine3 { get; set; }

        public string HeaderLine4 { get; set; }

        public string HeaderLine5 { get; set; }

        public string HeaderLine6 { get; set; }

        public string FooterLine1 { get; set; }

        public string FooterLine2 { get; set; }

        public string FooterLine3 { get; set; }

        public string FooterLine4 { get; set; }


    }
}
