using AS.Exceptions;
using AS.Hardware;
using AS.Model;
using AS.Service;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AS.Utils
{
    /// <summary>
    /// Reads and writes the JSON files kept under the desktop export folder.
    /// </summary>
    public class FileUtil
    {
        public const string FILE_EXTENSION = ".cht";
        /// <summary>
        /// Paths are built by plain string concatenation, so every folder constant starts with a
        /// backslash and callers' folder names must too.
        /// </summary>
        public const string U_PATH = "\\U disk\\Leap-Pure S24";
        public const string DIR_PROTOCOLS = "\\Protocols";
        public const string DIR_REPORTS = "\\Reports";
        public const string DIR_INFORMATION = "\\Information";
        public const string DIR_USER = "\\User";
        public const string DIR_REAGENT_TUBE = "\\Reagent tube";
        public const string DIR_SAMPLE_TUBE = "\\Sample tube";
        public const string DIR_ELUTION_TUBE = "\\Elution tube";

        /// <summary>
        /// Both paths are resolved to full form first, so ".." segments cannot slip past the prefix
        /// test. The appended separator stops "C:\a\bc" from counting as inside "C:\a\b". Paths
        /// that cannot be resolved count as outside.
        /// </summary>
        private static bool IsInside(string baseDir, string path)
        {
            try
            {
                string basePath = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                return fullPath.Equals(basePath, StringComparison.OrdinalIgnoreCase)
                    || fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static List<string> GetDirectorys(string directoryName = null)
        {
            // A missing folder is created, so the result is an empty list rather than an error.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + U_PATH + directoryName;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            return Directory.GetDirectories(path).ToList();
        }

        /// <summary>
        /// Loads every ".cht" file in the folder, matching the extension case-sensitively. Each
        /// file holds one length-prefixed string written by BinaryWriter.Write, containing a JSON
        /// object. The matching GlobalData list is replaced only after all files load. Any failure
        /// is logged and the list keeps its previous value.
        /// </summary>
        public static void GetFiles(string directoryName, string userDirectoryName = null)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + U_PATH + directoryName + userDirectoryName;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            List<string> filePaths = Directory.GetFiles(path).Where(tmpPath => tmpPath.EndsWith(FILE_EXTENSION)).ToList();
            BinaryReader binaryReader = null;
            try
            {
                if (DIR_PROTOCOLS.Equals(directoryName))
                {
                    List<Protocol> protocols = new List<Protocol>();
                    filePaths.ForEach(filePath =>
                    {
                        binaryReader = new BinaryReader(File.Open(filePath, FileMode.Open));
                        protocols.Add(JsonConvert.DeserializeObject<Protocol>(binaryReader.ReadString()));
                        binaryReader.Close();
                    });

                    GlobalData.Protocols = protocols;
                }
                else if (DIR_ELUTION_TUBE.Equals(directoryName) || DIR_SAMPLE_TUBE.Equals(directoryName) || DIR_REAGENT_TUBE.Equals(directoryName))
                {
                    List<Labware> labwares = new List<Labware>();
                    filePaths.ForEach(filePath =>
                    {
                        binaryReader = new BinaryReader(File.Open(filePath, FileMode.Open));
                        labwares.Add(JsonConvert.DeserializeObject<Labware>(binaryReader.ReadString()));
                        binaryReader.Close();
                    });
                    GlobalData.Labwares = labwares;
                }
                else if (DIR_USER.Equals(directoryName))
                {
                    List<User> users = new List<User>();
                    filePaths.ForEach(filePath =>
                    {
                        binaryReader = new BinaryReader(File.Open(filePath, FileMode.Open));
                        users.Add(JsonConvert.DeserializeObject<User>(binaryReader.ReadString()));
                        binaryReader.Close();
                    });
                    GlobalData.Users = users;
                }
                else
                {
                    throw new BizException(-1, "不支持的文件夹类型");
                }
            } catch(Exception error)
            {
                HttpLog.Log("导入失败，" + error.Message, true);
            }
            finally
            {
                // Closes a reader left open when a read or deserialization throws partway through
                // a file.
                binaryReader?.Close();
            }
        }

        /// <summary>
        /// content is a JSON array of protocols. The work is marshalled onto the UI thread through
        /// Invoke, and the caller returns at once. The first pass checks every target and asks
        /// about existing files. The second pass writes files only if no answer was cancel (2), so
        /// a cancel writes nothing. isCover is reset to -1 on every exit so the next export prompts
        /// again.
        /// </summary>
        public static void ExportProtocolsFile(string content, string directoryName = null, string username = null)
        {
            Task.Run(() =>
            {
                MainWindow.Instance.Invoke((Action)(() =>
                {
                    string exportRoot = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + U_PATH;
                    // directoryName and username are joined to the root unchecked. The IsInside
                    // test rejects results such as "\\..\\x" that resolve outside the export root.
                    directoryName = exportRoot + directoryName + username;
                    if (!IsInside(exportRoot, directoryName))
                    {
                        MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FAILURE, "导出失败", directoryName));
                        Bridge.Instance.isCover = -1;
                        return;
                    }
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    BinaryWriter bw = null;
                    List<Protocol> protocols = JsonConvert.DeserializeObject<List<Protocol>>(content);
                    foreach (Protocol protocol in protocols)
                    {
                        // A name or creator containing ".." or separators can move the file out of
                        // the folder. Such entries abort the whole export.
                        String fileName = directoryName + "\\" + protocol.Name + "_" + protocol.CreatorName + FILE_EXTENSION;
                        if (!IsInside(directoryName, fileName))
                        {
                            MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FAILURE, "导出失败", fileName));
                            Bridge.Instance.isCover = -1;
                            return;
                        }
                        // isCover is not reset between files, so the first answer given applies to
                        // every later existing file. CreateFile also uses it.
                        int returnType = CheckFileExist(fileName);
                        if (returnType == 2)
                        {
                            Bridge.Instance.isCover = -1;
                            return;
                        }
                    }
                    foreach (Protocol protocol in protocols)
                    {
                        String fileName = directoryName + "\\" + protocol.Name + "_" + protocol.CreatorName + FILE_EXTENSION;
                        CreateFile(fileName, JsonConvert.SerializeObject(protocol), bw);
                    }
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_SUCCESS, "导出成功", null));
                    Bridge.Instance.isCover = -1;
                    bw?.Close();
                }));
            });
        }

        /// <summary>
        /// Same two-pass flow as ExportProtocolsFile, for a JSON array of labware.
        /// </summary>
        public static void ExportLabwaresFile(string content, string directoryName = null, string username = null)
        {
            Task.Run(() =>
            {
                MainWindow.Instance.Invoke((Action)(() =>
                {
                    string exportRoot = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + U_PATH;
                    directoryName = exportRoot + directoryName + username;
                    if (!IsInside(exportRoot, directoryName))
                    {
                        MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FAILURE, "导出失败", directoryName));
                        Bridge.Instance.isCover = -1;
                        return;
                    }
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    BinaryWriter bw = null;
                    List<Labware> labwares = JsonConvert.DeserializeObject<List<Labware>>(content);
                    foreach (Labware labware in labwares)
                    {
                        // A volume of 1.5 and brand "B" give "1.5ml_B.cht", so two labware with
                        // the same volume and brand share one file.
                        String fileName = directoryName + "\\" + labware.Volume.ToString() + "ml_" + labware.Brand + FILE_EXTENSION;
                        if (!IsInside(directoryName, fileName))
                        {
                            MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FAILURE, "导出失败", fileName));
                            Bridge.Instance.isCover = -1;
                            return;
                        }
                        int returnType = CheckFileExist(fileName);
                        if (returnType == 2)
                        {
                            Bridge.Instance.isCover = -1;
                            return;
                        }
                    }
                    foreach (Labware labware in labwares)
                    {
                        String fileName = directoryName + "\\" + labware.Volume.ToString() + "ml_" + labware.Brand + FILE_EXTENSION;
                        CreateFile(fileName, JsonConvert.SerializeObject(labware), bw);
                    }
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_SUCCESS, "导出成功", null));
                    Bridge.Instance.isCover = -1;
                    bw?.Close();
                }));
            });
        }

        /// <summary>
        /// Same two-pass flow as ExportProtocolsFile, with one file per username.
        /// </summary>
        public static void ExportUsersFile(string content, string directoryName = null)
        {
            Task.Run(() =>
            {
                MainWindow.Instance.Invoke((Action)(() =>
                {
                    string exportRoot = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + U_PATH;
                    directoryName = exportRoot + directoryName;
                    if (!IsInside(exportRoot, directoryName))
                    {
                        MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FAILURE, "导出失败", directoryName));
                        Bridge.Instance.isCover = -1;
                        return;
                    }
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    BinaryWriter bw = null;
                    List<User> users = JsonConvert.DeserializeObject<List<User>>(content);
                    foreach (User user in users)
                    {
                        String fileName = directoryName + "\\" + user.Username + FILE_EXTENSION;
                        if (!IsInside(directoryName, fileName))
                        {
                            MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FAILURE, "导出失败", fileName));
                            Bridge.Instance.isCover = -1;
                            return;
                        }
                        int returnType = CheckFileExist(fileName);
                        if (returnType == 2)
                        {
                            Bridge.Instance.isCover = -1;
                            return;
                        }
                    }
                    foreach (User user in users)
                    {
                        String fileName = directoryName + "\\" + user.Username + FILE_EXTENSION;
                        CreateFile(fileName, JsonConvert.SerializeObject(user), bw);
                    }
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_SUCCESS, "导出成功", null));
                    Bridge.Instance.isCover = -1;
                    bw?.Close();
                }));
            });
        }

        /// <summary>
        /// How isCover controls writing. With 1, only files that do not exist yet are written. With
        /// 0, or -1 when no question was asked, the file is created or overwritten. Any other value
        /// writes nothing. On failure, files already written stay, isCover is reset, and the
        /// BizException leaves the export loop.
        /// </summary>
        public static void CreateFile(string fileName, string content, BinaryWriter binaryWriter)
        {
            try
            {
                if (Bridge.Instance.isCover == 1 && !File.Exists(fileName))
                {
                    binaryWriter = new BinaryWriter(File.Create(fileName));
                    binaryWriter.Write(content);
                    binaryWriter.Close();
                }
                else if (Bridge.Instance.isCover == 0 || Bridge.Instance.isCover == -1)
                {
                    binaryWriter = new BinaryWriter(File.Create(fileName));
                    binaryWriter.Write(content);
                    binaryWriter.Close();
                }
            }
            catch (Exception error)
            {
                Bridge.Instance.isCover = -1;
                MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FAILURE, "导出失败", error.Message));
                throw new BizException(-1, "导出失败," + error.Message);
            }
        }

        /// <summary>
        /// A missing file returns the current isCover without asking. For an existing file, the
        /// duplicate notice is resent every 500 ms until isCover is set to 0 or above. Values above
        /// 2 throw.
        /// </summary>
        public static int CheckFileExist(string fileName)
        {
            if (File.Exists(fileName))
            {
                while (Bridge.Instance.isCover < 0)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_REPEAT_FILE, "文件名重复", fileName));
                    Thread.Sleep(500);
                }
                if (Bridge.Instance.isCover == 0)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_COVER_FILE_T, "文件覆盖", fileName));
                }
                else if (Bridge.Instance.isCover == 1)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_COVER_FILE_T, "文件不覆盖", fileName));
                }
                else if (Bridge.Instance.isCover == 2)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_CANCEL_REPLACE_FILE, "文件取消导入导出", fileName));
                }
                else
                {
                    throw new BizException(-1, "覆盖参数错误");
                }
            }
            return Bridge.Instance.isCover;
        }

        /// <summary>
        /// Same answer protocol as CheckFileExist, for duplicate imported records instead of files.
        /// With false, the current isCover is returned unchanged.
        /// </summary>
        public static int CheckDataExist(bool existRepeatData)
        {
            if (existRepeatData)
            {
                while (Bridge.Instance.isCover < 0)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_REPEAT_FILE, "导入数据重复", null));
                    Thread.Sleep(500);
                }
                if (Bridge.Instance.isCover == 0)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_COVER_FILE_T, "数据覆盖", null));
                }
                else if (Bridge.Instance.isCover == 1)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_COVER_FILE_T, "数据不覆盖", null));
                }
                else if (Bridge.Instance.isCover == 2)
                {
                    MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_CANCEL_REPLACE_FILE, "数据取消导入", null));
                }
                else
                {
                    throw new BizException(-1, "覆盖参数错误");
                }
            }
            return Bridge.Instance.isCover;
        }

        /// <summary>
        /// Reads one binary ".cht" file and replaces GlobalData.Protocols with a one-element list.
        /// On failure the previous list stays. The error goes out through both Bridge.TriggerNotify
        /// and MessageUtil.
        /// </summary>
        public static void ReadProtocolFile()
        {
            Task.Run(() =>
            {
                MainWindow.Instance.Invoke((Action)(() =>
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = "Protocol|*.cht";
                    if (App.ServiceProvider.GetService<ISettingService>().IsChinese())
                    {
                        fileDialog.Title = "导入程序";
                    }
                    else
                    {
                        fileDialog.Title = "Protocol file choose";
                    }
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        BinaryReader br = null;
                        try
                        {
                            br = new BinaryReader(File.Open(fileDialog.FileName, FileMode.Open));
                            GlobalData.Protocols = new List<Protocol> { JsonConvert.DeserializeObject<Protocol>(br.ReadString()) };
                        }
                        catch(Exception error)
                        {
                            HttpLog.Log("导入程序失败" + error.Message, true);
                            Bridge.Instance.TriggerNotify((int)Constant.MessageType.MSG_FILE_UNKNOWN, "文件格式错误", null);
                            MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FILE_UNKNOWN, "文件格式错误", null));
                            return;
                        }
                        finally
                        {
                            br?.Close();
                        }
                        MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FILE_READ, "数据读取成功", GlobalData.Protocols));
                    }
                }));
            });
        }

        /// <summary>
        /// Unlike protocol files, this expects plain-text ".json" containing a whole labware array.
        /// Only the first line is read, so the array must be on one line.
        /// </summary>
        public static void ReadLabwareFile()
        {
            Task.Run(() =>
            {
                MainWindow.Instance.Invoke((Action)(() =>
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = "Labware|*.json";
                    if (App.ServiceProvider.GetService<ISettingService>().IsChinese())
                    {
                        fileDialog.Title = "导入耗材管";
                    }
                    else
                    {
                        fileDialog.Title = "Labware file choose";
                    }
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        StreamReader strReader = null;
                        try
                        {
                            strReader = File.OpenText(fileDialog.FileName);
                            GlobalData.Labwares = JsonConvert.DeserializeObject<List<Labware>>(strReader.ReadLine());
                        }
                        catch(Exception error)
                        {
                            HttpLog.Log("导入程序失败" + error.Message, true);
                            MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FILE_UNKNOWN, "文件格式错误", null));
                            return;
                        }
                        finally
                        {
                            strReader?.Close();
                        }
                        MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FILE_READ, "数据读取成功", GlobalData.Labwares));
                    }
                }));
            });
        }

        /// <summary>
        /// Replaces public\imgs\other.png, which the Nancy static convention serves. The old file
        /// is deleted first because File.Copy without overwrite throws when the target exists. The
        /// chosen file is copied unchanged, whatever its format.
        /// </summary>
        public static void ImportOEMImage()
        {
            Task.Run(() =>
            {
                MainWindow.Instance.Invoke((Action)(() =>
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = "Picture|*.jfif;*.ico;*.gif;*.xbm;*.jpeg;*.jpg;*.png;*.bmp";
                    if (App.ServiceProvider.GetService<ISettingService>().IsChinese())
                    {
                        fileDialog.Title = "导入背景图";
                    }
                    else
                    {
                        fileDialog.Title = "Import Backgroud Image";
                    }
                    fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = fileDialog.FileName;
                        string backgroundImgPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "public\\imgs\\other.png");
                        try
                        {
                            File.Delete(backgroundImgPath);
                            File.Copy(fileName, backgroundImgPath);
                        }
                        catch(Exception error)
                        {
                            HttpLog.Log("导入程序失败" + error.Message, true);
                            MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FILE_UNKNOWN, "文件格式错误", null));
                            return;
                        }
                        MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_FILE_READ, "导入成功", null));
                    }
                }));
            });
        }
    }
}
