/*
 * Turns a record's step list into an HTML table split into pages of at most 26 rows, then writes
 * each page as a numbered HTML file built from the Page2 template. CountPage adds up a fixed row
 * cost for each step type. RenderCommon adds the same amounts to the shared counter num as it
 * builds the rows. Render walks the steps in order, threading one growing HTML string through
 * RenderCommon and PageStep. When a step reaches or crosses a page boundary, they push the
 * finished page into pages and continue the step on a fresh string, opening it with empty rowspan
 * cells. StepParameter supplies one parameter row per index, and Render finally swaps each {{key}}
 * placeholder for translated text.
 */
using AS.Exceptions;
using AS.Report;
using AS.Report.Model;
using AS.Utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace AS.Render
{
    /// <summary>
    /// Each step costs one header row plus one row per parameter, and lysis-type steps cost a
    /// second section for the magnet. The break logic below handles at most one page boundary per
    /// section. It can do so because the largest step, a first-well lysis-type step with heating
    /// and a non-tip magnet, needs 25 rows, which is fewer than perPageCount.
    /// </summary>
    public class StepRender : BasicRender
    {
        /// <summary>
        /// Finished page bodies, in order. RenderCommon and PageStep add one each time a step
        /// reaches or crosses a page boundary, and Render appends the leftover rows as the last
        /// entry before writing files.
        /// </summary>
        private List<string> pages = new List<string>();

        /// <summary>
        /// Running count of rows already laid out across all steps, header rows included, so num %
        /// perPageCount is the row position on the current page. Nothing in this class resets it or
        /// pages, so a second Render call on the same instance continues from the earlier counts.
        /// </summary>
        private int num = 0;

        public StepRender(Record record) : base(record)
        {
            // Page2 selects the template and also the page2_ key prefix that Render substitutes.
            this.templateType = TemplateType.Page2;
            this.perPageCount = 26;
        }

        /// <summary>
        /// Converts the total row cost of all steps into a page count. The cost per step type here
        /// mirrors what RenderCommon adds to num, so changing a row layout means changing both
        /// places.
        /// </summary>
        public override int CountPage()
        {
            int allCount = 0;

            foreach(StepReport stepReport in record.StepReport)
            {
                if ("incubator".Equals(stepReport.StepType))
                {
                    // Incubator: a header row plus the temperature and time rows.
                    allCount += 3;
                    continue;
                }
                if ("transfer".Equals(stepReport.StepType))
                {
                    // Transfer: a header row plus destination, volume, mix count, mix speed,
                    // aspirate position and dispense position rows.
                    allCount += 7;
                    continue;
                }
                if ("lysis".Equals(stepReport.StepType)|| "bind".Equals(stepReport.StepType)|| "wash".Equals(stepReport.StepType)|| "elution".Equals(stepReport.StepType) || "custom".Equals(stepReport.StepType))
                {
                    // Only the first well ("1" or "A") of a non-wash step carries temperature
                    // rows. With heating on, that is 1 header + 10 parameters = 11. With it off,
                    // it is 1 header + 5 mix rows + 1 temperature-off row = 7. Any other well gets
                    // 1 header + 5 = 6.
                    if (("1".Equals(stepReport.Well)|| "A".Equals(stepReport.Well)) && !"wash".Equals(stepReport.StepType))
                    {
                        if(stepReport.TemperatureOn == 1)
                        {
                            allCount += 11;
                        }
                        else
                        {
                            allCount += 7;
                        }
                    }
                    else
                    {
                        allCount += 6;
                    }
                    
                    // Magnet section: its own header row plus 7 rows for the tip type (8) or 13
                    // rows for any other type (14). With the magnet off it is a single off row.
                    if(stepReport.MagnetOn == 1)
                    {
                        if ("tip".Equals(stepReport.MagnetType))
                        {
                            allCount += 8;
                        }
                        else
                        {
                            allCount += 14;
                        }
                    }
                    else
                    {
                        allCount += 1;
                    }
                    continue;
                }
                if ("discard".Equals(stepReport.StepType))
                {
                    // Discard: a header row plus five mix rows.
                    allCount += 6;
                    continue;
                }
                if ("pause".Equals(stepReport.StepType))
                {
                    // Pause: a header row plus one tips row.
                    allCount += 2;
                    continue;
                }
                if ("unload_labware".Equals(stepReport.StepType))
                {
                    // unload_labware contributes no rows.
                    continue;
                }
                // Any other step type aborts with a BizException.
                throw new BizException(-1, "步骤类型不符合");
            }
            // Rounds up. For example, an incubator (3) plus a first-well lysis step with heating
            // and a non-tip magnet (11 + 14) gives 28 rows, and 28 / 26 ≈ 1.08 rounds up to 2
            // pages. A total of 0 gives 0.
            int count = (int)Math.Ceiling(allCount * 1d / perPageCount);
            return count;
        }

        /// <summary>
        /// Builds every page body first, then writes one file per body, numbering files from page.
        /// The return value is the next unused number: starting at page 3 with two bodies writes
        /// 3.html and 4.html and returns 5.
        /// </summary>
        public override int Render(int page, int totalPage)
        {
            // Running CountPage first makes an unknown step type throw before any HTML is built or
            // any file is written.
            int sumCount = CountPage();
            // tmpFormat1 carries the current page's rows from one step to the next. RenderCommon
            // may return it reset so that it holds only the rows that spilled onto a new page.
            string tmpFormat1 = null;
            foreach (StepReport stepReport in record.StepReport)
            {
                tmpFormat1 = RenderCommon(stepReport, tmpFormat1);
                
            }
            // The rows after the last break form the final page. With no steps the value is still
            // null, which concatenates as empty text, so one page with no rows is still written.
            pages.Add(tmpFormat1);

            for (int i = 0; i < pages.Count; i++)
            {
                
                // Each page gets the whole template. On later pages the title block stays in the
                // markup but gets an extra invisible class, which relies on the template
                // containing the literal info_title.
                string text = GetTemplate(this.templateType);
                if (i > 0)
                {
                    text = text.Replace("info_title", "info_title invisible");
                }
                // The rows go in front of the marker, and the marker itself stays in the output.
                text = text.Replace("<!--{{template}}-->", pages[i] + "<!--{{template}}-->");
                foreach(string key in Language.resource.Keys)
                {
                    // Only keys starting with system_ or with the lowercased template type plus an
                    // underscore (page2_) are replaced. The row builders write their labels as
                    // {{page2_...}} placeholders so that they are resolved here.
                    if (key.StartsWith("system_") || key.StartsWith(templateType.ToString().ToLower()+"_"))
                    {
                        text = text.Replace("{{" + key + "}}", Language.GetTrans(key));
                    }
                }
                // Files go into BasicRender.tmpFolder, joined with a backslash and named by the
                // running page number.
                File.WriteAllText(String.Format("{0}\\{1}.html", BasicRender.tmpFolder, page), text);
                page++;
            }
            
            return page;
        }
        /// <summary>
        /// Appends one step's rows to tmpFormat1 and advances num by the number of rows used. If
        /// the step reaches a page boundary, the finished page is pushed to pages and the returned
        /// string holds only the rows of the new page.
        /// </summary>
        protected string RenderCommon(StepReport stepReport, string tmpFormat1)
        {
            if ("incubator".Equals(stepReport.StepType))
            {
                // num is advanced by the full step (header + 2) before PageStep is called, because
                // PageStep tests the position after the step's last row.
                num += 3;
                tmpFormat1 = PageStep(tmpFormat1, stepReport, 2);
            }
            else if ("transfer".Equals(stepReport.StepType))
            {
                num += 7;
                tmpFormat1 = PageStep(tmpFormat1, stepReport, 6);
            }
            else if ("lysis".Equals(stepReport.StepType) || "bind".Equals(stepReport.StepType) || "wash".Equals(stepReport.StepType) || "elution".Equals(stepReport.StepType) || "custom".Equals(stepReport.StepType))
            {


                // i and j are the numbers of basic and magnetic parameter rows. cutoverCount is
                // how many of a section's parameter rows still fit on the old page when a break
                // falls inside that section.
                int i = 0;
                int j = 0;
                bool isBasicTurnover = false;
                bool isMagneticTurnover = false;



                int cutoverCount = 0;



                // Counts the step header row, which also opens the basic section.
                num++;


                // Same choice as in CountPage: 10 or 6 basic rows for the first well of a non-wash
                // step, otherwise 5. StepParameter's basic indices follow these counts.
                if (("1".Equals(stepReport.Well) || "A".Equals(stepReport.Well)) && !"wash".Equals(stepReport.StepType))
                {
                    if (stepReport.TemperatureOn == 1)
                    {
                        i = 10;
                    }
                    else
                    {
                        i = 6;
                    }
                }
                else
                {
                    i = 5;
                }



                num += i;
                // A position no larger than i means the boundary fell inside the basic section or
                // exactly at its end. Example: num is 20 before the step, the header makes 21 and
                // 10 rows make 31, and 31 % 26 = 5, so cutoverCount = 5. The header and 5 rows
                // fill rows 21 to 26, and 5 rows move to the next page.
                if (num % perPageCount <= i)
                {
                    isBasicTurnover = true;
                    cutoverCount = i - num % perPageCount;
                }
                else
                {
                    isBasicTurnover = false;
                }


                // Counts the magnet section's header row, or its single off row when j stays 0.
                num++;


                if (stepReport.MagnetOn == 1)
                {
                    if ("tip".Equals(stepReport.MagnetType))
                    {
                        j = 7;
                    }
                    else
                    {
                        j = 13;
                    }
                }

                num += j;
                // Same boundary test for the magnet section. With the magnet off, j is 0, so the
                // test holds only when the off row lands on a page's last row. The two flags are
                // never both true. After a basic break the position is at most 10, and the magnet
                // section adds at most 14, so the position ends above j and below 26; cutoverCount
                // is therefore never overwritten while in use.
                if (num % perPageCount <= j)
                {
                    isMagneticTurnover = true;
                    cutoverCount = j - num % perPageCount;
                }
                else
                {
                    isMagneticTurnover = false;
                }


                // Break inside the basic section: the header's name, section, time and error cells
                // span only the cutoverCount + 1 rows that stay on the old page.
                if (isBasicTurnover)
                {
                    tmpFormat1 += String.Format(@"<tr>
                        <td rowspan={0}>{1}</td>
                        <td rowspan={2}>{{{{page2_basic}}}}</td>
					    <td>{{{{page2_well}}}}</td>
					    <td>{3}</td>
                        <td rowspan={4}>{5}</td>
                        <td rowspan={6}>{7}</td>
				    </tr>", cutoverCount + 1, stepReport.StepName, cutoverCount + 1, stepReport.Well, cutoverCount + 1, stepReport.StepRunStartTime, cutoverCount + 1, stepReport.ErrorRecord);

                    for (int k = 0; k < cutoverCount; k++)
                    {
                        tmpFormat1 += StepParameter(k, stepReport, "basic");
                    }

                    // Closes the old page; the rest of this step starts a fresh string.
                    this.pages.Add(tmpFormat1);
                    tmpFormat1 = "";

                    for (int k = cutoverCount; k < i; k++)
                    {
                        // The first spilled row opens with empty cells. The name cell spans the
                        // remaining basic rows, the magnet header and the j magnet rows (i + j -
                        // cutoverCount + 1), and the section cell spans only the remaining basic
                        // rows. Its own row tags are stripped so that its cells join this row.
                        // When cutoverCount equals i, this loop doesn't run.
                        if (k == cutoverCount)
                        {
                            string tds = StepParameter(k, stepReport, "basic");
                            tds = tds.Replace("<tr>", "").Replace("</tr>", "");
                            tmpFormat1 += String.Format(@"<tr>
                                <td rowspan={0}></td>
                                <td rowspan={1}></td>
					            ", i + j - cutoverCount + 1, i - cutoverCount) + tds + String.Format(@"
                                <td rowspan={0}></td>
                                <td rowspan={1}></td>
				            </tr>", i + j - cutoverCount + 1, i + j - cutoverCount + 1);
                        }
                        else
                        {
                            tmpFormat1 += StepParameter(k, stepReport, "basic");

                        }

                    }

                    // When every basic row stayed on the old page, the magnet-off row opens the
                    // new page, so it has to bring its own empty name, time and error cells.
                    if (stepReport.MagnetOn == 0 && cutoverCount == i)
                    {
                        tmpFormat1 += @"<tr>
                                <td rowspan=1></td>
                                <td rowspan=1>{{page2_magnetic}}</td>
                                <td>{{page2_magnet}}</td>
                                <td>{{page2_magnet_off}}</td>
                                <td rowspan=1></td>
                                <td rowspan=1></td>
                            </tr>";
                    }
                    else if (stepReport.MagnetOn == 0)
                    {
                        tmpFormat1 += @"<tr>
                                <td rowspan=1>{{page2_magnetic}}</td>
				                <td>{{page2_magnet}}</td>
				                <td>{{page2_magnet_off}}</td>     
				            </tr>";
                    }
                    else
                    {

                        for (int k = 0; k < j; k++)
                        {

                            if (k == 0)
                            {
                                // j + 1 equals the position only when the basic break left
                                // position 0, meaning all basic rows stayed behind. In that case
                                // the magnet header opens the new page and needs empty leading and
                                // trailing cells spanning the header and all j rows.
                                if (j + 1 == num % perPageCount)
                                {
                                    tmpFormat1 += String.Format(@"<tr>
                                        <td rowspan={0}></td>
                                        <td rowspan={1}></td>
                                        <td rowspan={2}>{{{{page2_magnetic}}}}</td>
                                        <td>{{{{page2_magnet}}}}</td>
				                        <td>{{{{page2_magnet_on}}}}</td>
                                        <td rowspan={3}></td>
                                        <td rowspan={4}></td>
				                    </tr>",
                                    j + 1, j + 1, j + 1, j + 1, j + 1);
                                    tmpFormat1 += StepParameter(k, stepReport, "magnetic");
                                }
                                else
                                {
                                    // Otherwise the empty cells of the first spilled basic row
                                    // already cover this row, so only the magnet section cell is
                                    // added.
                                    tmpFormat1 += String.Format(@"<tr>
                                        <td rowspan={0}>{{{{page2_magnetic}}}}</td>
                                        <td>{{{{page2_magnet}}}}</td>
				                        <td>{{{{page2_magnet_on}}}}</td>
				                    </tr>", j + 1);
                                    tmpFormat1 += StepParameter(k, stepReport, "magnetic");
                                }
                            }
                            else
                            {
                                tmpFormat1 += StepParameter(k, stepReport, "magnetic");
                            }
                        }
                    }



                }
                else if (isMagneticTurnover)
                {
                    // Break inside the magnet section: the name, time and error cells span the
                    // header, all i basic rows, the magnet header and the cutoverCount magnet rows
                    // that fit on the old page.
                    tmpFormat1 += String.Format(@"<tr>
                        <td rowspan={0}>{1}</td>
                        <td rowspan={2}>{{{{page2_basic}}}}</td>
					    <td>{{{{page2_well}}}}</td>
					    <td>{3}</td>
                        <td rowspan={4}>{5}</td>
                        <td rowspan={6}>{7}</td>
				    </tr>", i + 1 + cutoverCount + 1, stepReport.StepName, i + 1, stepReport.Well, i + 1 + cutoverCount + 1, stepReport.StepRunStartTime, i + 1 + cutoverCount + 1, stepReport.ErrorRecord);

                    for (int k = 0; k < i; k++)
                    {
                        tmpFormat1 += StepParameter(k, stepReport, "basic");
                    }

                    // With the magnet off this branch is reached only when the off row ends the
                    // page, with j and cutoverCount both 0.
                    if (stepReport.MagnetOn == 0)
                    {
                        tmpFormat1 += @"<tr>
                                <td rowspan=1>{{page2_magnetic}}</td>
				                <td>{{page2_magnet}}</td>
				                <td>{{page2_magnet_off}}</td>     
				            </tr>";
                    }
                    else
                    {
                        tmpFormat1 += String.Format(@"<tr>
                                <td rowspan={0}>{{{{page2_magnetic}}}}</td>
				                <td>{{{{page2_magnet}}}}</td>
				                <td>{{{{page2_magnet_on}}}}</td> 
				            </tr>", cutoverCount + 1);

                        for (int k = 0; k < cutoverCount; k++)
                        {
                            tmpFormat1 += StepParameter(k, stepReport, "magnetic");
                        }

                        // Closes the old page after the magnet rows that fit on it.
                        pages.Add(tmpFormat1);
                        tmpFormat1 = "";

                        for (int k = cutoverCount; k < j; k++)
                        {
                            // The first spilled magnet row opens with empty cells spanning the j -
                            // cutoverCount rows on the new page. Example: j = 13 with position 4
                            // after the section gives cutoverCount 9, so 9 rows stay and 4 move.
                            if (k == cutoverCount)
                            {
                                string tds = StepParameter(k, stepReport, "magnetic");
                                tds = tds.Replace("<tr>", "").Replace("</tr>", "");
                                tmpFormat1 += String.Format(@"<tr>
						          <td rowspan={0}></td>
						          <td rowspan={1}></td>
				                  ", j - cutoverCount, j - cutoverCount) + tds + String.Format(@"
						          <td rowspan={0}></td>
						          <td rowspan={1}></td>					  
				                </tr>", j - cutoverCount, j - cutoverCount);
                            }
                            else
                            {
                                tmpFormat1 += StepParameter(k, stepReport, "magnetic");
                            }
                        }
                    }
                }
                else
                {
                    // No break: a single block whose name, time and error cells span i + 1 + j + 1
                    // rows. For example, first well, heating off, magnet off gives 6 + 1 + 0 + 1 =
                    // 8.
                    tmpFormat1 += String.Format(@"<tr>
                        <td rowspan={0}>{1}</td>
                        <td rowspan={2}>{{{{page2_basic}}}}</td>
					    <td>{{{{page2_well}}}}</td>
					    <td>{3}</td>
                        <td rowspan={4}>{5}</td>
                        <td rowspan={6}>{7}</td>
				    </tr>", i + 1 + j + 1, stepReport.StepName, i + 1, stepReport.Well, i + 1 + j + 1, stepReport.StepRunStartTime, i + 1 + j + 1, stepReport.ErrorRecord);
                    for (int k = 0; k < i; k++)
                    {
                        tmpFormat1 += StepParameter(k, stepReport, "basic");
                    }
                    if (stepReport.MagnetOn == 0)
                    {
                        tmpFormat1 += @"<tr>
                                <td rowspan=1>{{page2_magnetic}}</td>
				                <td>{{page2_magnet}}</td>
				                <td>{{page2_magnet_off}}</td>     
				            </tr>";
                    }
                    else
                    {
                        tmpFormat1 += String.Format(@"<tr>
                                <td rowspan={0}>{{{{page2_magnetic}}}}</td>
				                <td>{{{{page2_magnet}}}}</td>
				                <td>{{{{page2_magnet_on}}}}</td> 
				            </tr>", j + 1);
                        for (int k = 0; k < j; k++)
                        {
                            tmpFormat1 += StepParameter(k, stepReport, "magnetic");
                        }
                    }
                }

                
            }
            else if ("discard".Equals(stepReport.StepType))
            {
                // Discard costs one header row plus five rows, laid out by PageStep with the same
                // break rules.
                num += 6;
                tmpFormat1 = PageStep(tmpFormat1, stepReport, 5);
            }
            else if ("pause".Equals(stepReport.StepType))
            {
                num += 2;
                // Pause has a header row and one tips row. Position 0 means both rows fill the
                // page exactly (cutoverCount 1). Position 1 means only the header fits and the
                // tips row moves to the new page (cutoverCount 0).
                if (num % perPageCount <= 1)
                {
                    int cutoverCount = 1 - num % perPageCount;
                    tmpFormat1 += String.Format(@"<tr>
                        <td rowspan={0}>{1}</td>
                        <td rowspan={2}>{{{{page2_basic}}}}</td>
					    <td>{{{{page2_pause_name}}}}</td>
					    <td>{3}</td>
                        <td rowspan={4}>{5}</td>
                        <td rowspan={6}>{7}</td>
				    </tr>", cutoverCount + 1, stepReport.StepName, cutoverCount + 1, stepReport.StepName, cutoverCount + 1, stepReport.StepRunStartTime, cutoverCount + 1, stepReport.ErrorRecord);

                    for (int k = 0; k < cutoverCount; k++)
                    {
                        tmpFormat1 += StepParameter(k, stepReport, "basic");
                    }

                    this.pages.Add(tmpFormat1);
                    tmpFormat1 = "";

                    // Runs at most once, for a spilled tips row, whose empty cells span that
                    // single row.
                    for (int k = cutoverCount; k < 1; k++)
                    {
                        if (k == cutoverCount)
                        {
                            string tds = StepParameter(k, stepReport, "basic");
                            tds = tds.Replace("<tr>", "").Replace("</tr>", "");
                            tmpFormat1 += String.Format(@"<tr>
                                <td rowspan={0}></td>
                                <td rowspan={1}></td>
					            ", 1 - cutoverCount, 1 - cutoverCount) + tds + String.Format(@"
                                <td rowspan={0}></td>
                                <td rowspan={1}></td>
				            </tr>", 1 - cutoverCount, 1 - cutoverCount);
                        }
                        else
                        {
                            tmpFormat1 += StepParameter(k, stepReport, "basic");
                        }

                    }
                }
                else
                {
                    // No break: a fixed two-row block. Its header label key is page2_step_name,
                    // whereas the break path above uses page2_pause_name.
                    tmpFormat1 += "<tr>\r\n                        <td rowspan='2'>" + stepReport.StepName + "</td>\r\n                        <td rowspan='2'>{{page2_basic}}</td>\r\n\t\t\t\t\t    <td>{{page2_step_name}}</td>\r\n\t\t\t\t\t    <td>"+stepReport.StepName+"</td>\r\n                        <td rowspan='2'>"+stepReport.StepRunStartTime+"</td>\r\n                        <td rowspan='2'>"+stepReport.ErrorRecord+"</td>\r\n\t\t\t\t    </tr>";

                    tmpFormat1 += StepParameter(0,stepReport, "basic");
                }
                
            }
            else if ("unload_labware".Equals(stepReport.StepType))
            {
            }
            else
            {
                // Same rejection as in CountPage, which Render runs first.
                throw new BizException(-1, "步骤类型不符合");
            }
            return tmpFormat1;
        }

        /// <summary>
        /// Lays out a single-section step with parametersNum parameter rows. The caller must
        /// already have added parametersNum + 1 to num, because the break test reads the position
        /// after the step's last row.
        /// </summary>
        public string PageStep(string tmpFormat1, StepReport stepReport, int parametersNum)
        {
            string wellKey = "";
            // The label of the first parameter cell depends on the step type and is written as a
            // placeholder for Render to translate.
            if ("incubator".Equals(stepReport.StepType))
            {
                wellKey = "page2_incubator_well";
            }else if ("transfer".Equals(stepReport.StepType))
            {
                wellKey = "page2_source_well";
            }
            else
            {
                wellKey = "page2_well";
            }
            // A position no larger than parametersNum means the boundary falls within the step or
            // at its end. Example: an incubator with num 24 before and 27 after gives 27 % 26 = 1,
            // so cutoverCount = 1. The header and temperature row stay, and the time row moves.
            if (num % perPageCount <= parametersNum)
            {
                int cutoverCount = parametersNum - num % perPageCount;
                // The five-brace group formats to two braces, the key and two braces, so the key
                // comes out as a {{...}} placeholder.
                tmpFormat1 += String.Format(@"<tr>
                        <td rowspan={0}>{1}</td>
                        <td rowspan={2}>{{{{page2_basic}}}}</td>
					    <td>{{{{{3}}}}}</td>
                        <td>{4}</td>
                        <td rowspan={5}>{6}</td>
                        <td rowspan={7}>{8}</td>
				    </tr>", cutoverCount + 1, stepReport.StepName, cutoverCount + 1, wellKey, stepReport.Well, cutoverCount + 1, stepReport.StepRunStartTime, cutoverCount + 1, stepReport.ErrorRecord);

                for (int k = 0; k < cutoverCount; k++)
                {
                    tmpFormat1 += StepParameter(k, stepReport, "basic");
                }

                this.pages.Add(tmpFormat1);
                tmpFormat1 = "";

                // The first spilled row opens with empty cells spanning the parametersNum -
                // cutoverCount rows on the new page. When the step ends exactly at the page end,
                // cutoverCount equals parametersNum and nothing spills.
                for (int k = cutoverCount; k < parametersNum; k++)
                {
                    if (k == cutoverCount)
                    {
                        string tds = StepParameter(k, stepReport);
                        tds = tds.Replace("<tr>", "").Replace("</tr>", "");
                        tmpFormat1 += String.Format(@"<tr>
                                <td rowspan={0}></td>
                                <td rowspan={1}></td>
					            ", parametersNum - cutoverCount, parametersNum - cutoverCount) + tds + String.Format(@"
                                <td rowspan={0}></td>
                                <td rowspan={1}></td>
				            </tr>", parametersNum - cutoverCount, parametersNum - cutoverCount);
                    }
                    else
                    {
                        tmpFormat1 += StepParameter(k, stepReport, "basic");

                    }

                }
            }
            else
            {
                // No break: one block of parametersNum + 1 rows.
                tmpFormat1 += String.Format(@"<tr>
                        <td rowspan={0}>{1}</td>
                        <td rowspan={2}>{{{{page2_basic}}}}</td>
					    <td>{{{{{3}}}}}</td>
					    <td>{4}</td>
                        <td rowspan={5}>{6}</td>
                        <td rowspan={7}>{8}</td>
				    </tr>", parametersNum + 1, stepReport.StepName, parametersNum + 1, wellKey, stepReport.Well, parametersNum + 1, stepReport.StepRunStartTime, parametersNum + 1, stepReport.ErrorRecord);
                for (int k = 0; k < parametersNum; k++)
                {
                    tmpFormat1 += StepParameter(k, stepReport, "basic");
                }
            }
            return tmpFormat1;
        }

        /// <summary>
        /// Returns the HTML row for one parameter index of a step, or an empty string when that
        /// index has no row for the step type and section. Labels pass through string.Format, where
        /// four braces become two, so each label reaches Render as a {{page2_...}} placeholder,
        /// while values are inserted as given.
        /// </summary>
        public string StepParameter(int parameterIndex, StepReport stepReport, string basicOrMagnetic = "basic")
        {
            string tds = "";
            // Incubator uses indices 0 and 1.
            if ("incubator".Equals(stepReport.StepType))
            {
                switch (parameterIndex)
                {
                    case 0:
                        tds = string.Format(@"
                        <tr>
				            <td>{{{{page2_incubator_temperature}}}}</td>
				            <td>{0}</td>      
				        </tr>", stepReport.IncubatorTemperature);
                        break;
                    case 1:
                        tds = string.Format(@"
				        <tr>
				          <td>{{{{page2_incubator_time}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.IncubatorTime);
                        break;
                }
                return tds;
            }
            // Transfer uses indices 0 to 5, matching the six rows PageStep requests.
            if ("transfer".Equals(stepReport.StepType))
            {
                switch (parameterIndex)
                {
                    case 0:
                        tds = @"
                        <tr>
				            <td>{{page2_destination_well}}</td>
				            <td>" + stepReport.DestinationWell + @"</td>      
				        </tr>";
                        break;
                    case 1:
                        tds = string.Format(@"
				        <tr>
				          <td>{{{{page2_transfer_volume}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.Volume);
                        break;
                    case 2:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_mix_before_aspirating}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.MixNumberBeforeAspirating);
                        break;
                    case 3:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_transfer_mix_speed}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.MixSpeed);
                        break;
                    case 4:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_aspirate_position}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.AspiratePosition);
                        break;
                    case 5:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_dispense_position}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.DispensePosition);
                        break;
                }
                return tds;
            }
            
            if ("lysis".Equals(stepReport.StepType) || "bind".Equals(stepReport.StepType) || "wash".Equals(stepReport.StepType) || "elution".Equals(stepReport.StepType) || "custom".Equals(stepReport.StepType))
            {

                // Basic rows 0 to 4 exist for every well. Indices 5 to 9 exist only for the first
                // well of a non-wash step, matching i in RenderCommon.
                if ("basic".Equals(basicOrMagnetic))
                {
                    switch (parameterIndex)
                    {
                        case 0:
                            tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_volume}}}}</td>
				                  <td>{0}</td>
				                </tr>", stepReport.Volume);
                            break;
                        case 1:
                            tds = string.Format(@"
				                <tr>
				                  <td>{{{{page2_mix_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.MixTime);
                            break;
                        case 2:
                            tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_mix_speed}}}}</td>
				                  <td>{0}</td>
				                </tr>", stepReport.MixSpeed);
                            break;
                        case 3:
                            tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_mix_height}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.MixHeight);
                            break;
                        case 4:
                            tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_mix_volume}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.MixVolume);
                            break;
                        default:
                            break;
                    }
                    if (("1".Equals(stepReport.Well)|| "A".Equals(stepReport.Well)) && !"wash".Equals(stepReport.StepType))
                    {
                        // With heating on, indices 5 to 9 are the temperature rows. With it off,
                        // only index 5 exists, showing the switch as off.
                        if(stepReport.TemperatureOn == 1)
                        {
                            switch (parameterIndex)
                            {
                                case 5:
                                    tds = @"
                                <tr>
				                  <td>{{page2_temperature_switch}}</td>
				                  <td>{{page2_temperature_on}}</td>     
				                </tr>";
                                    break;
                                case 6:
                                    tds =  string.Format(@"
                                <tr>
				                  <td>{{{{page2_temperature}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.Temperature);
                                    break;
                                case 7:
                                    tds = @"
                                <tr>
				                  <td>{{page2_heating_setup}}</td>
				                  <td>" + (stepReport.PreHeating == 1 ? "{{page2_temperature_pre_heating}}" : "{{page2_temperature_heating_sync}}") + @"</td>     
				                </tr>";
                                    break;
                                case 8:
                                    // Shows the on or off label depending on whether
                                    // PreHeatingSeconds is zero, then a comma placeholder and the
                                    // seconds value.
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_pre_heating_seconds}}}}</td>
				                  <td>{0}{{{{page2_comma}}}}{1}</td>     
				                </tr>", stepReport.PreHeatingSeconds == 0 ?"{{page2_elution_pre_heating_off}}":"{{page2_elution_pre_heating_on}}", stepReport.PreHeatingSeconds);
                                    break;
                                case 9:
                                    tds = @"
                                <tr>
				                  <td>{{page2_cooling_setup}}</td>
				                  <td>" + (stepReport.PreCooling == 1 ? "{{page2_temperature_pre_cooling}}" : "{{page2_temperature_cooling_sync}}") + @"</td>     
				                </tr>";
                                    break;
                            }
                        }
                        else
                        {
                            switch (parameterIndex)
                            {
                                case 5:
                                    tds = @"
                                <tr>
				                  <td>{{page2_temperature_switch}}</td>
				                  <td>{{page2_temperature_off}}</td>     
				                </tr>";
                                    break;
                            }
                        }
                    }

                   
                }



                // Magnetic rows exist only when MagnetOn is 1. The tip type has indices 0 to 6 and
                // any other type 0 to 12, matching j.
                if ("magnetic".Equals(basicOrMagnetic))
                {
                    if (stepReport.MagnetOn == 1)
                    {
                        // String == compares values, so it gives the same result as the Equals
                        // calls used elsewhere.
                        if (stepReport.MagnetType == "tip")
                        {
                            switch (parameterIndex)
                            {
                                case 0:
                                    tds = @"
                                <tr>
				                  <td>{{page2_magnet_type}}</td>
				                  <td>{{page2_magnet_type_tip}}</td>     
				                </tr>";
                                    break;
                                case 1:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_segments}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.Segments);
                                    break;
                                case 2:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_interval_stay_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.IntervalStayTime);
                                    break;
                                case 3:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_cycle}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.Cycle);
                                    break;
                                case 4:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_beat_speed}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.BeatSpeed);
                                    break;
                                case 5:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_drying_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.DryingTime);
                                    break;
                                case 6:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_expected_magnetic_total_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.ExpectedMagneticTotalTime);
                                    break;
                            }
                        }
                        else
                        {
                            switch (parameterIndex)
                            {
                                case 0:
                                    tds = @"
                                <tr>
				                  <td>{{page2_magnet_type}}</td>
				                  <td>{{page2_magnet_type_sleeve}}</td>     
				                </tr>";
                                    break;
                                case 1:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_segments}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.Segments);
                                    break;
                                case 2:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_every_magnetic_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.EveryMagneticTime);
                                    break;
                                case 3:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_liquid_level_magnetic_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.LiquidLevelMagneticTime);
                                    break;
                                case 4:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_cycle}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.Cycle);
                                    break;
                                case 5:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_magnetic_speed}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.MagneticSpeed);
                                    break;
                                case 6:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_lowest_magnetic_position}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.LowestMagneticPosition);
                                    break;
                                case 7:
                                    tds = string.Format(@"
                               <tr>
				                  <td>{{{{page2_drying_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.DryingTime);
                                    break;
                                case 8:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_drying_position}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.DryingPosition);
                                    break;
                                case 9:
                                    tds = string.Format(@"
                               <tr>
				                  <td>{{{{page2_expected_magnetic_total_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.ExpectedMagneticTotalTime);
                                    break;
                                case 10:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_discard_mix_time}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.DiscardMixTime);
                                    break;
                                case 11:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_discard_mix_height}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.DiscardMixHeight);
                                    break;
                                case 12:
                                    tds = string.Format(@"
                                <tr>
				                  <td>{{{{page2_discard_mix_volume}}}}</td>
				                  <td>{0}</td>     
				                </tr>", stepReport.DiscardMixVolume);
                                    break;
                            }
                        }
                    }
                }
                
                // If basicOrMagnetic is neither "basic" nor "magnetic", nothing is assigned and
                // the empty string is returned.
                return tds;
            }
            // Discard uses indices 0 to 4, the same mix rows as the basic section.
            if ("discard".Equals(stepReport.StepType))
            {

                switch (parameterIndex)
                {
                    case 0:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_volume}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.Volume);
                        break;
                    case 1:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_mix_time}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.MixTime);
                        break;
                    case 2:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_mix_speed}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.MixSpeed);
                        break;
                    case 3:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_mix_height}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.MixHeight);
                        break;
                    case 4:
                        tds = string.Format(@"
                        <tr>
				          <td>{{{{page2_mix_volume}}}}</td>
				          <td>{0}</td>     
				        </tr>", stepReport.MixVolume);
                        break;
                }

                return tds;
            }
            // Pause has only index 0, the tips row. basicOrMagnetic is ignored here.
            if ("pause".Equals(stepReport.StepType))
            {
                switch (parameterIndex)
                {
                    case 0:
                        tds = "\r\n                        <tr>\r\n\t\t\t\t          <td>{{page2_tips}}</td>\r\n\t\t\t\t          <td>" + stepReport.Tips + @"</td>     
				        </tr>";
                        break;
                }
            }
            return tds;
        }
    }
}
