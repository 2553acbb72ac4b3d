/*
 * Abstract base for report page renderers. A subclass passes the record to the constructor, picks
 * templateType, and implements Render and CountPage, while the base loads the template file and
 * fills in translated labels. tmpFolder is static, so every renderer writes into one shared output
 * folder.
 */
using System;
using AS.Report;
namespace AS.Render
{
    public abstract class BasicRender
    {
        public abstract int Render(int page,int totalPage);
        public abstract int CountPage();
        protected int perPageCount = 25;
        /// <summary>
        /// Holds the enum default until a subclass constructor assigns it, so a RenderCommon call
        /// made before then would load that default template.
        /// </summary>
        protected AS.Report.TemplateType templateType;
        protected AS.Report.Model.Record record;
        public BasicRender(AS.Report.Model.Record record)
        {
            this.record = record;
        }

        protected virtual string RenderCommon()
        {
            string content = GetTemplate(templateType);
            content = content.Replace("{{system_title}}", Language.GetTrans("system_title"));
            foreach (var key in Language.resource.Keys)
            {
                if (key.StartsWith("system_")|| key.StartsWith(templateType.ToString().ToLower()+"_"))
                {
                    content = content.Replace("{{" + key + "}}", Language.GetTrans(key));
                }
            }
            return content;
        }
        public static string tmpFolder;
        public String GetTemplate(TemplateType templateType)
        {
            string path = System.IO.Directory.GetCurrentDirectory() + string.Format("\\template\\{0}.html", templateType);
            if (!System.IO.File.Exists(path))
            {
                throw new Exception("模板缺失");
            }
            string content = System.IO.File.ReadAllText(path);
            return content;
        }

    }
}
