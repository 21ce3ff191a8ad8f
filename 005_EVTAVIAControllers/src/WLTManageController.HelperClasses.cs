/*
 * Three nested helper classes keep state for per-item callbacks. ZipExportState reads image files
 * from disk and writes each one as a new entry into a shared zip output stream. RuleUpdater copies
 * one group type onto rule records. PlanClassMapper converts plan rows and appends them to a list.
 * Each class reads fields the caller must assign before its methods run.
 */
using BaseHash;
using BLL;
using DBUtility;
using DBUtility.WEBEditionName;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using WelsaToAPI.Controllers;
using WelsaToAPI.Models;
using ClassLibraryMD;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Model;
using Newtonsoft.Json;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Singletons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// Owner, Crc and Output must be set before WriteExportFile is called; Num starts at 0 and
        /// is shared across calls on the same instance.
        /// </summary>
        internal sealed class ZipExportState
        {
            public int Num;
            public FileStream Stream;
            public WLTManageController Owner;
            public ZipEntry entry;
            public Crc32 Crc;
            public ZipOutputStream Output;

            internal void WriteExportFile(Model.Web_Query.ExportImage file)
            {
                // Incrementing before naming makes the first entry's suffix 1, the second 2, and
                // so on, so files sharing Name and Code still get distinct entry names.
                this.Num += 1;
                this.Stream = System.IO.File.OpenRead(Path.Combine(this.Owner.GetMapPath(), file.ImagePath));
                // The checked cast throws OverflowException for a file longer than int.MaxValue
                // bytes instead of allocating a wrongly sized buffer.
                byte[] array = new byte[checked((int)this.Stream.Length)];
                this.Stream.Read(array, 0, array.Length);
                // The seven parts alternate file fields with catalog strings: Name, separator,
                // Code, separator, Type, another catalog string, Title.
                string[] parts = new string[7];
                parts[0] = file.Name;
                parts[1] = MessageCatalog.GetString(80129);
                parts[2] = file.Code;
                parts[3] = MessageCatalog.GetString(80129);
                parts[4] = file.Type;
                parts[5] = MessageCatalog.GetString(306040);
                parts[6] = file.Title;
                // The entry name is the cleaned combined parts, a catalog string, then cleaned
                // Name+Code+separator+Num, ending with the source file's extension.
                this.entry = new ZipEntry(string.Concat(this.Owner.CleanFileName(string.Concat(parts)), MessageCatalog.GetString(60103), this.Owner.CleanFileName(string.Concat(file.Name, file.Code, MessageCatalog.GetString(80129), this.Num.ToString())), Path.GetExtension(Path.Combine(this.Owner.GetMapPath(), file.ImagePath))));
                this.entry.DateTime = DateTime.Now;
                this.entry.Size = this.Stream.Length;
                this.Stream.Close();
                // Crc is one object reused for every file, so it is reset first; otherwise each
                // checksum would include earlier files' bytes.
                this.Crc.Reset();
                this.Crc.Update(array);
                this.entry.Crc = this.Crc.Value;
                // Size and Crc are set on the entry before PutNextEntry; the caller finishes and
                // closes Output after the last file.
                this.Output.PutNextEntry(this.entry);
                this.Output.Write(array, 0, array.Length);
            }
        }
        /// <summary>
        /// Both methods assign data.GroupType to the record, so data must be set before either one
        /// runs.
        /// </summary>
        internal sealed class RuleUpdater
        {
            public WLTManageController.RuleData data;

            internal void SaveUserRule(WLTManageController.RuleOfUserData x)
            {
                x.GroupType = this.data.GroupType;
            }

            internal void UpdateUserRule(WLTManageController.RuleOfUserData x)
            {
                x.GroupType = this.data.GroupType;
            }
        }
        internal sealed class PlanClassMapper
        {
            public List<WLTManageController.PTypePlanClassData> data;

            /// <summary>
            /// Copies 24 name fields one-to-one from the source row into a new PTypePlanClassData.
            /// </summary>
            internal void MapPlanData(BaseWEBEditionName.PTypePlanData x)
            {
                WLTManageController.PTypePlanClassData data = new WLTManageController.PTypePlanClassData {
                    PTypeFirstName = x.PTypeFirstName,
                    PTypeSecondName = x.PTypeSecondName,
                    PTypeThirdName = x.PTypeThirdName,
                    PTypeFirstName_0_2 = x.PTypeFirstName_0_2,
                    PTypeSecondName_0_2 = x.PTypeSecondName_0_2,
                    PTypeThirdName_0_2 = x.PTypeThirdName_0_2,
                    PTypeFirstName_2_5 = x.PTypeFirstName_2_5,
                    PTypeSecondName_2_5 = x.PTypeSecondName_2_5,
                    PTypeThirdName_2_5 = x.PTypeThirdName_2_5,
                    PTypeFirstName_5 = x.PTypeFirstName_5,
                    PTypeSecondName_5 = x.PTypeSecondName_5,
                    PTypeThirdName_5 = x.PTypeThirdName_5,
                    PTypeFirstName_Bian = x.PTypeFirstName_Bian,
                    PTypeSecondName_Bian = x.PTypeSecondName_Bian,
                    PTypeThirdName_Bian = x.PTypeThirdName_Bian,
                    PTypeFirstName_CityRetain = x.PTypeFirstName_CityRetain,
                    PTypeSecondName_CityRetain = x.PTypeSecondName_CityRetain,
                    PTypeThirdName_CityRetain = x.PTypeThirdName_CityRetain,
                    PTypeFirstName_TownRetain = x.PTypeFirstName_TownRetain,
                    PTypeSecondName_TownRetain = x.PTypeSecondName_TownRetain,
                    PTypeThirdName_TownRetain = x.PTypeThirdName_TownRetain,
                    PTypeFirstName_CityPlan = x.PTypeFirstName_CityPlan,
                    PTypeSecondName_CityPlan = x.PTypeSecondName_CityPlan,
                    PTypeThirdName_CityPlan = x.PTypeThirdName_CityPlan
                };
                // The list must be created by the caller, and rows appear in the same order the
                // method is called.
                this.data.Add(data);
            }
        }
    }
}
