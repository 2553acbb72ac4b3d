/*
 * Numbers the report page templates from one to seven; with no zero member, default(TemplateType)
 * matches no page.
 */
using PdfSharp.Pdf;

namespace AS.Report
{
    public enum TemplateType
    {
        Page1 = 1,
        Page2 = 2,
        Page3 = 3,
        Page4 = 4,
        Page5 = 5,
        Page6 = 6,
        Page7 = 7
    }
}
