/*
 * Produces the paged HTML for a record's command steps: CountPage splits the step count into pages
 * of 24, and Render writes one file per page into the shared temporary folder. Each page's text
 * comes from RenderCommon, which fills a Page4 template with the record's header fields, a
 * column-header row and translated labels.
 */
using System;
using System.IO;
using AS.Report;

namespace AS.Render
{
    public class CommandRender : BasicRender
    {
        public CommandRender(AS.Report.Model.Record record) : base(record)
        {
            // These settings choose the template RenderCommon loads, the "page4_" label prefix it
            // translates, and the page size CountPage divides by.
            this.templateType = TemplateType.Page4;
            this.perPageCount = 24;
        }
        public override int CountPage()
        {
            int stepCount = 0;
            foreach (var item in this.record.StepReport)
            {
                stepCount++;
            }
            // A partial page rounds up: 50 steps give ceiling(50/24) = 3 pages, and no steps give
            // 0, so Render writes nothing.
            int pages = (int)Math.Ceiling(stepCount * 1.0 / this.perPageCount);
            return pages;
        }
        /// <summary>
        /// 渲染数据
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="totalPage">总页数</param>
        /// <returns>下一页码</returns>
        public override int Render(int page, int totalPage)
        {
            // Holds the page count from CountPage, so the loop writes one file per page.
            int stepCount = CountPage();

            for (int i = 0; i < stepCount; i++)
            {
                string template = this.RenderCommon(2);
                template = template.Replace("{{data_current_page}}", page.ToString());
                template = template.Replace("{{data_total_page}}", totalPage.ToString());
                // Only the first page keeps info_title visible; on later pages every occurrence of
                // that text gets " invisible" appended.
                if (i > 0)
                {
                    template = template.Replace("info_title", "info_title invisible");
                }

                File.WriteAllText(string.Format("{0}\\{1}.html", BasicRender.tmpFolder, page), template);
                page++;
            }
            // Starting at page 5 with 3 pages writes 5.html, 6.html and 7.html, then returns 8 for
            // the next renderer.
            return page;
        }
        protected string RenderCommon(int item)
        {
            string template = GetTemplate(this.templateType);
            //基本信息替换
            template = template.Replace("{{system_title}}", Language.GetTrans("system_title"));
            template = template.Replace("{{data_protocol_name}}", this.record.Protocol);
            template = template.Replace("{{data_time}}", this.record.ReportTime);
            template = template.Replace("{{data_user}}", this.record.Operator);

            string commonTemplate = "";
            // Any item other than 1 or 2 adds no header row.
            switch (item)
            {
                case 1:
                    commonTemplate = "<tr>\r\n" +
                                              "                    <th class='line1'width='130px'>{{page4_name_No}}</th>\r\n" +
                                              "                    <th width='70'>{{page4_cmd_No}}</th>\r\n" +
                                              "\t\t\t\t\t<th>{{page4_Content}}</th>\r\n" +
                                              "\t\t\t\t    </tr>";
                    // The marker is put back after the row so later content can still be inserted
                    // at that spot.
                    template = template.Replace("<!--{{template}}-->", commonTemplate + "<!--{{template}}-->");
                    break;
                case 2:
                    commonTemplate = "<tr>\r\n" +
                                              "                    <th class='line1'>{{page4_name_Name}}</th>\r\n" +
                                              "                    <th >{{page4_cmd_No}}</th>\r\n" +
                                              "\t\t\t\t\t<th>{{page4_Content}}</th>\r\n" +
                                              "\t\t\t\t    </tr>";
                    template = template.Replace("<!--{{template}}-->", commonTemplate + "<!--{{template}}-->");
                    break;
            }

            //多语言替换
            foreach (string key in Language.resource.Keys)
            {
                // This runs after the header row is inserted, so the row's placeholders are
                // translated too.
                if (key.StartsWith("system_") || key.StartsWith((this.templateType.ToString() + "_").ToLower()))
                {
                    template = template.Replace("{{" + key + "}}", Language.GetTrans(key));
                }
            }
            return template;
        }
    }
}
