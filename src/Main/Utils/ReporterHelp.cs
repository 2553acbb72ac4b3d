/*
 * Exports a record as a PDF report by rendering numbered HTML pages into a scratch folder,
 * converting each page to PDF with an external wkhtmltopdf process in parallel, and merging the
 * page PDFs into one file with PdfSharp. DoExport runs the whole export and owns the scratch
 * folder, which it deletes at the end unless isDebug is set. DoExport reports progress only by
 * moving a target value. A background loop, started at the beginning of each export, eases the
 * shown value toward that target and publishes it through Bridge notifications until it reaches
 * 100.
 */
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf;
using PdfSharp;
using AS.Utils;
using AS.Hardware;
using AS.Report.Model;
using AS.Render;
using AS.Service;
using AS.Model;

namespace AS.Report
{
    public class ReporterHelp
    {
        private Model.Record record;

        private LanguageType language = LanguageType.Chinese;

        /// <summary>
        /// Stops a second DoExport call while one is running; the finally block resets it, so a
        /// failed export does not block later ones.
        /// </summary>
        private bool isReporting = false;

        /// <summary>
        /// When true, the finally block leaves the scratch page folder on disk.
        /// </summary>
        private bool isDebug = false;

        /// <summary>
        /// Shown progress from 0 to 100; only the notify loop advances it, and DoExport waits for
        /// it to reach 100 before returning.
        /// </summary>
        double now = 0;

        /// <summary>
        /// Progress goal set by DoExport; the notify loop moves now toward it.
        /// </summary>
        double target = 0;

        public ReporterHelp(Model.Record record, LanguageType language = LanguageType.Chinese)
        {
            this.record = record;
            this.language = language;
            // setTime is called only here, with the starting language; SetLanguage does not call
            // it again.
            this.record.setTime(language);
        }

        /// <summary>
        /// Returns this so the call can be chained before DoExport, which applies the language
        /// through Language.ChangeLanguage.
        /// </summary>
        public ReporterHelp SetLanguage(LanguageType language)
        {
            this.language = language;
            return this;
        }

        /// <summary>
        /// Returns false at once if an export is already running, and false after logging on any
        /// failure. Returns true only once the merged file exists and the shown progress has
        /// reached 100.
        /// </summary>
        public bool DoExport(string pdfFilename)
        {
            if (isReporting)
            {
                return false;
            }
            startExportNotifyThread();
            isReporting = true;
            Language.ChangeLanguage(this.language);

            string toolDir = System.IO.Path.Combine(Common.APP_DATA_DIR, "Report");
            if (!Directory.Exists(toolDir))
            {
                Directory.CreateDirectory(toolDir);                
            }
                    
            string templateDir2 = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tool");
    
            string templateDir = System.IO.Path.Combine(toolDir, "tool");
            string wkBin = toolDir + "\\tool\\bin\\wkhtmltopdf.exe";
        
            // The converter runs from a per-user copy of the tool folder. The copy is rebuilt from
            // the application's own tool folder when the folder or wkhtmltopdf.exe is missing, and
            // any partial copy is deleted first.
            if (!Directory.Exists(templateDir) || !File.Exists(wkBin))
            {               

                if (Directory.Exists(templateDir))
                {
                    Directory.Delete(templateDir, true);
                }
                CopyFolder(templateDir2, templateDir);
            }
            
            // A random suffix from 1 to 9999 gives the run its own scratch folder, which is shared
            // through the static BasicRender.tmpFolder.
            string tmpFolder = toolDir + "\\tmp" + new Random().Next(1, 10000);

            if (Directory.Exists(tmpFolder))
            {
                Directory.Delete(tmpFolder);
            }
            Directory.CreateDirectory(tmpFolder);
            BasicRender.tmpFolder = tmpFolder;
            // Pages are numbered from 1; each Render call gets the next page number and the total,
            // and returns the number to continue from.
            int start = 1;
            int totalPages = 0;
            BasicInfoRender basicInfoRender = new BasicInfoRender(record);
            totalPages += basicInfoRender.CountPage();
            // Targets 20 and 50 move the display while pages are counted; the wait loop below then
            // resets the target within the 20 to 70 range.
            setTarget(20);
            StepRender stepRender = new StepRender(record);
            totalPages += stepRender.CountPage();
            setTarget(50);
            try
            {
                start = basicInfoRender.Render(start, totalPages);
                start = stepRender.Render(start, totalPages);

                
                // pdfs and tasks are indexed by page number minus one. Pages with no N.html file
                // keep null entries: the wait loop counts them as done, and mergePdf skips them
                // because File.Exists returns false for null.
                string[] pdfs = new string[totalPages];
                Task[] tasks = new Task[totalPages];
                for (int i = 1; i <= totalPages; i++)
                {
                    // Copies the loop variable so each task captures its own page number.
                    int tmpIndex = i;
                    if (!File.Exists(tmpFolder + "\\" + (tmpIndex) + ".html"))
                    {
                        continue;
                    }
                    Task task = Task.Run(() =>
                    {
                        string pageFilePath = tmpFolder + "\\" + (tmpIndex) + ".html";
                        // The PDF name is zero-padded, so page 7 becomes 0000000007.pdf, a name
                        // distinct from the HTML page's.
                        string pagePdfPath = tmpFolder + "\\" + generateFileName(tmpIndex) + ".pdf";
                        string arguments = @"""" + pageFilePath + @""" """ + pagePdfPath + @"""";
                        if (File.Exists(pagePdfPath))
                        {
                            File.Delete(pagePdfPath);
                        }
                        int times = 0;
                        // Success is judged by the output file appearing, not by the process exit.
                        // The converter runs up to 10 times with a 50 ms pause, and the 11th pass
                        // throws, which faults this task.
                        while (!File.Exists(pagePdfPath))
                        {
                            if (++times > 10)
                            {
                                throw new Exception("报告页面生成失败，请重试");
                            }
                            ExecuteFile(wkBin, arguments, 5);
                            Thread.Sleep(50);
                        }
                        pdfs[tmpIndex - 1] = pagePdfPath;
                    });
                    tasks[i - 1] = task;

                }
                bool finished = false;
                var okIndex = 0;
                var tmpOkIndex = 0;
                // Polls every 20 ms until every task has completed. With 3 of 6 done, the target
                // becomes 20 + 50 * 0.5 = 45; it changes only when the completed count grows.
                while (!finished)
                {
                    finished = true;
                    okIndex = 0;
                    for (int i = 0; i < tasks.Length; i++)
                    {
                        if (tasks[i] != null && !tasks[i].IsCompleted)
                        {
                            finished = false;
                        }
                        else
                        {
                            okIndex++;
                        }
                    }
                    if (okIndex > tmpOkIndex)
                    {
                        setTarget((20 + ((50) * (okIndex * 1.0 / tasks.Length))));
                    }
                    tmpOkIndex = okIndex;
                    Thread.Sleep(20);
                }
                // A faulted conversion ends the export with its inner exception rather than the
                // AggregateException that wraps it.
                foreach (Task task in tasks)
                {
                    if (task != null && task.IsFaulted)
                    {
                        throw task.Exception.InnerException;
                    }
                }
                
                double total = 0;

                if (File.Exists(pdfFilename))
                {
                    File.Delete(pdfFilename);
                }
                // mergePdf hides its own errors, so success is judged by the output file existing.
                // Each pass adds 0.5 to the target above 70, and the 81st pass throws once total
                // reaches 40.5.
                do
                {
                    Thread.Sleep(50);
                    mergePdf(pdfs, pdfFilename);
                    total += 0.5;
                    setTarget(70 + total);
                    if (total > 40)
                    {
                        throw new Exception("报告合并失败，请重试");
                    }
                }
                while (!File.Exists(pdfFilename));
                setTarget(100);
                // Blocks until the notify loop shows 100, so the display finishes before the
                // caller continues.
                while (now < 100)
                {
                    Thread.Sleep(50);
                }
                return true;
            }
            catch (Exception e)
            {
                // A failure is logged, then the display is driven to 100 the same way before false
                // is returned.
                HttpLog.Log("导出报告异常: " + e.Message, true);
                notify(totalPages + 3, totalPages + 3, "导出失败: " + e.Message);
                setTarget(100);
                while (now < 100)
                {
                    Thread.Sleep(50);
                }
                return false;
            }
            finally
            {
                // Cleared here so that any outcome allows the next export; the scratch folder is
                // removed recursively unless isDebug is set.
                isReporting = false;
                if (!isDebug)
                {
                    Directory.Delete(tmpFolder, true);
                }
            }
        }
        

        /// <summary>
        /// Copies every page of each existing per-page PDF, in array order, into a new document and
        /// saves it. Any exception is swallowed, leaving the caller to notice the missing output
        /// file.
        /// </summary>
        private void mergePdf(string[] pdfs, string pdfFilename)
        {
            try
            {
                PdfDocument outPdfDocument = new PdfDocument();
                foreach (var pdf in pdfs)
                {
                    if (!File.Exists(pdf))
                    {
                        continue;
                    }
                    PdfDocument inputPdfDocument = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
                    int pageCount = inputPdfDocument.PageCount;
                    for (int index = 0; index < pageCount; index++)
                    {
                        PdfPage page = inputPdfDocument.Pages[index];
                        outPdfDocument.AddPage(page);
                    }
                }
                outPdfDocument.Save(pdfFilename);
            }
            catch (Exception e)
            {
            }

        }

        /// <summary>
        /// Only records the goal; the notify loop does the moving.
        /// </summary>
        private void setTarget(double aim)
        {
            target = aim;
        }

        private string generateFileName(int index)
        {
            return (index + "").PadLeft(10, '0');
        }

        /// <summary>
        /// Resets both values and starts one background loop per export. The loop publishes now
        /// with notification code 32776 every 50 ms, or every 18 ms once the target is 100. It
        /// clamps now at 100 and stops there.
        /// </summary>
        private void startExportNotifyThread()
        {
            now = 0;
            target = 0;
            Task.Run(() =>
            {
                while (now < 100)
                {
                    now = now + getStep();
                    now = Math.Round(now, 2);
                    if (now >= 100)
                    {
                        now = 100;
                    }
                    Bridge.Instance.TriggerNotify(32776, "", now);
                    if (target >= 100)
                    {
                        Thread.Sleep(18);
                    }
                    else
                    {
                        Thread.Sleep(50);
                    }
                }
            });
        }

        /// <summary>
        /// Below 100 the step is the remaining gap divided by 62.5: from 0 toward 20 the first step
        /// is 0.32, and later steps shrink. Abs keeps the step positive when now is past the
        /// target. At target 100 a fixed 0.625 per 18 ms tick takes 160 ticks, about 2.9 s, to go
        /// from 0 to 100.
        /// </summary>
        private double getStep()
        {
            if (target >= 100)
            {
                return 0.625;
            }
            return Math.Abs((target - now) / 62.5);
        }

        /// <summary>
        /// Does nothing when the file is missing; otherwise it hands the path to Process.Start to
        /// open it.
        /// </summary>
        public static void Print(string pdfPath)
        {
            if (File.Exists(pdfPath))
            {
                Process.Start(pdfPath);
            }
        }
        
        /// <summary>
        /// Loads template\&lt;TemplateType&gt;.html relative to the current working directory,
        /// which can differ from the application base directory that DoExport uses for the tool
        /// folder; throws when the file is missing.
        /// </summary>
        private string getTemplate(TemplateType templateType)
        {
            string tp = Directory.GetCurrentDirectory() + string.Format("\\template\\{0}.html",templateType);
            if (!File.Exists(tp))
            {
                throw new Exception("报告模板缺失");
            }
            return File.ReadAllText(tp);
        }

        private void notify(int curStep, int totalStep, string message)
        {
          
        }

        /// <summary>
        /// Copies files and subfolders recursively, overwriting existing files and creating
        /// destination folders as needed.
        /// </summary>
        static void CopyFolder(string srcFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
            {
                Directory.CreateDirectory(destFolder);
            }

            foreach (string file in Directory.EnumerateFiles(srcFolder))
            {
                File.Copy(file, Path.Combine(destFolder, Path.GetFileName(file)),true);
            }

            foreach (string subFolder in Directory.EnumerateDirectories(srcFolder))
            {
                CopyFolder(subFolder, Path.Combine(destFolder, Path.GetFileName(subFolder)));
            }
        }

        /// <summary>
        /// Runs a program without a window and waits, forever for 0 or otherwise for the
        /// Process.WaitForExit timeout in milliseconds, then drains standard output; errors from
        /// starting or waiting are ignored.
        /// </summary>
        private static void ExecuteFile(string fileName, string arguments, int seconds = 0)
        {
            Process process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = fileName;
            startInfo.Arguments = arguments;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.CreateNoWindow = true;
            process.StartInfo = startInfo;
            try
            {
                if (process.Start())
                {
                    if (seconds == 0)
                    {
                        process.WaitForExit();
                    }
                    else
                    {
                        process.WaitForExit(seconds);
                    }
                    process.StandardOutput.ReadToEnd();
                }
            }
            catch
            {
            }
            finally
            {
                process.Close();
            }
        }

        /// <summary>
        /// Runs a command through cmd.exe and returns its standard output. Returns an empty string
        /// for a null or empty command, or when starting fails.
        /// </summary>
        public static string Execute(string command, int seconds = 0)
        {
            string output = ""; //输出字符串
            if (command != null && !command.Equals(""))
            {
                Process process = new Process();//创建进程对象
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "cmd.exe";//设定需要执行的命令
                startInfo.Arguments = "/C " + command;//“/C”表示执行完命令后马上退出
                startInfo.UseShellExecute = false;//不使用系统外壳程序启动
                startInfo.RedirectStandardInput = false;//不重定向输入
                startInfo.RedirectStandardOutput = true; //重定向输出
                startInfo.CreateNoWindow = true;//不创建窗口
                process.StartInfo = startInfo;
                try
                {
                    if (process.Start())//开始进程
                    {
                        // Reading starts before the wait so the child cannot block on a full
                        // output pipe while this thread waits for it to exit.
                        Task<string> readTask = process.StandardOutput.ReadToEndAsync();
                        if (seconds == 0)
                        {
                            process.WaitForExit();//这里无限等待进程结束
                        }
                        else
                        {
                            process.WaitForExit(seconds); //等待进程结束，等待时间为指定的毫秒
                        }
                        output = readTask.Result;//读取进程的输出
                    }
                }
                catch
                {
                }
                finally
                {
                    if (process != null)
                        process.Close();
                }
            }
            return output;
        }
    }

    /// <summary>
    /// Carries a progress value and a message for report events.
    /// </summary>
    public class ReportEventArgs : EventArgs
    {
        public ReportEventArgs(double progress, string message)
        {
            Progress = progress;
            Message = message;
        }

        public double Progress;


        public string Message;
    }
}
