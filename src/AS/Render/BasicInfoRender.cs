/*
 * Produces the first report page. It loads template\Page1.html from the working directory and
 * fills the shared labels and header fields in RenderCommon. Render then fills every basic-info
 * placeholder from the Record and writes the result into tmpFolder. The page count is fixed at
 * one, and Render returns the next page number so pages are numbered in sequence.
 */
using AS.Report.Model;
using System;
using System.IO;
using AS.Report;

namespace AS.Render
{
    public class BasicInfoRender : BasicRender
    {
        public BasicInfoRender(Record record) : base(record)
        {
            // Page1 selects both the template file name and the key prefix "page1_" used for label
            // translation.
            this.templateType = TemplateType.Page1;
        }
        protected override string RenderCommon()
        {
            string content = getTemplate(templateType);
            content = content.Replace("{{system_title}}", Language.GetTrans("system_title"));
            // Replace with a null Record value removes the placeholder, so unset text fields
            // appear blank instead of throwing.
            content = content.Replace("{{data_protocol_name}}", record.Protocol);
            content = content.Replace("{{data_time}}", record.ReportTime);
            content = content.Replace("{{data_user}}", record.Operator);

            foreach (var key in Language.resource.Keys)
            {
                // Example: templateType Page1 lowers to "page1", so a key "page1_name" fills
                // {{page1_name}}, while keys meant for other templates are skipped.
                if (key.StartsWith("system_") || key.StartsWith(templateType.ToString().ToLower() + "_"))
                {
                    content = content.Replace("{{" + key + "}}", Language.GetTrans(key));
                }
            }
            return content;
        }
        private string getTemplate(TemplateType templateType)
        {
            // Backslash separators tie the path to Windows, and the file name is the enum name,
            // e.g. Page1.html.
            string path = Directory.GetCurrentDirectory() + string.Format("\\template\\{0}.html", templateType);
            if (!File.Exists(path))
            {
                // A missing template stops rendering with an exception rather than producing an
                // empty page.
                throw new Exception("模板缺失");
            }
            string content = File.ReadAllText(path);
            return content;
        }
        public override int Render(int page, int totalPage)
        {
            string content = RenderCommon();

            content = content.Replace("{{data_run_protocol_name}}", record.ProtocolName);
            content = content.Replace("{{data_run_start_time}}", record.RunStartedTime);
            content = content.Replace("{{data_run_finished_time}}", record.RunFinishedTime);
            content = content.Replace("{{data_run_total_time}}",record.RunTotalTime);
            content = content.Replace("{{data_operator}}", record.Operator);
            // Int fields go through ToString, so an unset count shows as 0 rather than blank.
            content = content.Replace("{{data_sample_number}}", record.SampleNumber.ToString());
            content = content.Replace("{{data_run_sample_id}}", record.RunSampleId);
            content = content.Replace("{{data_error_code}}", record.ErrorCode);
            content = content.Replace("{{data_protocol_name}}",record.Protocol);
            content = content.Replace("{{data_creator_name}}", record.CreatorName);
            content = content.Replace("{{data_updated_time}}", record.UpdatedTime);
            content = content.Replace("{{data_pre_packaged}}",record.PrePackaged);
            content = content.Replace("{{data_cartridge}}",record.Cartridge);
            content = content.Replace("{{data_elution_tube}}", record.ElutionTube);
            content = content.Replace("{{data_reagent_tube}}", record.ReagentTube);
            content = content.Replace("{{data_sample_tube}}", record.SampleTube);
            content = content.Replace("{{data_elution_volume}}", record.ElutionVolume.ToString());
            content = content.Replace("{{data_reagent_volume}}", record.ReagentVolume.ToString());
            content = content.Replace("{{data_sample_volume}}", record.SampleVolume.ToString());
            content = content.Replace("{{data_remark}}", record.Remark);
            content = content.Replace("{{data_instrument_name}}", record.InstrumentName);
            content = content.Replace("{{data_instrument_type}}", record.InstrumentType);
            content = content.Replace("{{data_instrument_pn_number}}", record.InstrumentPnNumber);
            content = content.Replace("{{data_instrument_ui}}", record.InstrumentUi);
            content = content.Replace("{{data_instrument_mix_motion}}", record.InstrumentMixMotion);
            content = content.Replace("{{data_instrument_temperature_control}}", record.InstrumentTemperatureControl);
            content = content.Replace("{{data_instrument_auxiliary}}", record.InstrumentAuxiliary);

            // tmpFolder is static and must be set before rendering. The file is named by page
            // number: Render(1, n) writes tmpFolder\1.html and returns 2.
            File.WriteAllText(String.Format("{0}\\{1}.html", tmpFolder, page), content);
            page++;
            return page;
        }
        /// <summary>
        /// Must agree with Render, which advances the page number by exactly one.
        /// </summary>
        public override int CountPage()
        {
            return 1;
        }
    }
}
