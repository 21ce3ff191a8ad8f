/*
 * Serves two phone-interface requests about order photos. Each method resolves the caller from
 * AccessToken through GetPesonid, queries through SQLlist and wraps the result in a success
 * HashObject tagged 拍摄现场. GetPhotoList pages the photo rows, then runs one more query for each
 * row, keyed by HSOrderGUID and operationnumber, and nests that row's picture list under it.
 * GetBTypeHasDataImageType returns its query's DataTable as the payload.
 */
using DBUtility.PhoneInterface;
using Model.JsonClass;
using System;
using RALMEVEL.HashObject;
using RALMEVEL.JsonHelper;

namespace BLL.Interface
{
    /// <summary>
    /// 获取上传要料照片信息
    /// </summary>
    public class UploadImage : BaseInterfaceBLL
    {
        /// <summary>
        /// 获取上传要料照片信息
        /// </summary>
        public HashObject GetPhotoList(GetPhotoListObject Model)
        {
            BasePhoneInterface BasePI = GetPesonid(Model.AccessToken);
            #region 获取分页数名表
            int PageSize = BaseInterfaceBLL.NewPageSize;
            // PageIndex is 1-based. With a PageSize of 10, page 1 starts at 0 and page 3 starts at
            // 20. The page size always comes from BaseInterfaceBLL.NewPageSize, never from the
            // request.
            int BeginIndex = (Convert.ToInt32(Model.PageIndex) - 1) * PageSize;
            int total = 0;
            string hasRange = "";
            string roleName = "";
            // hasRange and roleName are looked up only for the 拍摄现场 order type. Otherwise
            // the response still carries both keys, with empty values.
            if (string.Equals(Model.OrderType, "拍摄现场"))
            {
                hasRange = SQLlist.HasRange(BasePI, Model.AccessToken, Model.OrderType, Model.FSCompanyGUID, Model.MakeCompanyGUID, Model.KGICompanyGUID, Model.CustomerCompanyGUID);
                roleName = SQLlist.GetBelrator_Role_Name(BasePI, Model.AccessToken, Model.OrderType, Model.FSCompanyGUID, Model.MakeCompanyGUID, Model.KGICompanyGUID, Model.CustomerCompanyGUID);
            }
            // total is passed by ref and filled by the paging query.
            System.Data.DataTable dtP = SQLlist.GetPhotoDTPage(BasePI, Model, ref total, PageSize, BeginIndex);



            #endregion

            // One reply object is created before the loop and passed to every per-row query below.
            DBUtility.PhoneInterface.Belrator_UpLoadImage_Reply Reply = SQLlist.New_Belrator_UpLoadImage_Reply();
            RALMEVEL.HashObject.HashObject R = HashObjectHelper.NewHashObject;
            RALMEVEL.HashObject.HashObjectList HoList = HashObjectHelper.NewHashObjectList;
            for (int i = 0; i < dtP.Rows.Count; i++)
            {
                // Runs one extra query per page row, so a page of N rows costs N queries on top of
                // the paging query. The key values are trimmed before use.
                System.Data.DataTable dtP_hosts = SQLlist.GetBelrator_UpLoadImage_Reply(Reply, Model.OrderType, dtP.Rows[i]["HSOrderGUID"].ToString().Trim(), Model.KGICompanyGUID, dtP.Rows[i]["operationnumber"].ToString().Trim());
                RALMEVEL.HashObject.HashObject H = HashObjectHelper.NewHashObject;
                // Each column is read by name, so a column missing from the paging result throws.
                // ToString turns a database null into an empty string.
                HashObjectHelper.AddProperty(H, "PhotoTypeGUID", dtP.Rows[i]["PhotoTypeGUID"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "PhotoTypeName", dtP.Rows[i]["PhotoTypeName"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "ImageSize", dtP.Rows[i]["ImageSize"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "orderImageGUID", dtP.Rows[i]["orderImageGUID"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "ProductQTY", dtP.Rows[i]["ProductQTY"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "operationnumber", dtP.Rows[i]["operationnumber"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "ContractOrderGUID", dtP.Rows[i]["ContractOrderGUID"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "ContractOrderNO", dtP.Rows[i]["ContractOrderNO"].ToString().Trim());

                HashObjectHelper.AddProperty(H, "photoStatus", dtP.Rows[i]["photoStatus"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "IsOldFlag", dtP.Rows[i]["IsOldFlag"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "DeliverDate", dtP.Rows[i]["DeliverDate"].ToString().Trim());
                HashObjectHelper.AddProperty(H, "PlanDesignTime", dtP.Rows[i]["PlanDesignTime"].ToString().Trim());

                // The per-row query result is converted to a list and nested as this row's
                // gettpicturelist.
                HashObjectHelper.AddProperty(H, "gettpicturelist", SQLlist.New_DataTableHelper().ToHashObjectList(dtP_hosts));
                HoList.Add(H);
            }

            // hasRange goes out under the key AccessToken and roleName under myghksp, and the page
            // rows go under permissionthephoto. The total filled by the paging query is not added
            // to the response.
            HashObjectHelper.AddProperty(R, "AccessToken", hasRange);
            HashObjectHelper.AddProperty(R, "myghksp", roleName);
            HashObjectHelper.AddProperty(R, "permissionthephoto", HoList);
            
            // R becomes the payload of a fresh HashObject with the 拍摄现场 tag, whatever the
            // request's order type.
            return SQLlist.GetHashObjcet_Succeed(HashObjectHelper.NewHashObject, "拍摄现场", "", "", R);
        }

        /// <summary>
        /// 获取销售类型/操作号有图片类型
        /// </summary>
        public HashObject GetBTypeHasDataImageType(GetBTypeHasDataImageType Model)
        {
            BasePhoneInterface BasePI = GetPesonid(Model.AccessToken);
            System.Data.DataTable dt =  SQLlist.GetBTypeHasDataPhotoType(BasePI, Model);

          

            // Unlike GetPhotoList, the DataTable is handed over with no paging and no conversion
            // to a list.
            return SQLlist.GetHashObjcet_Succeed(HashObjectHelper.NewHashObject, "拍摄现场", "", "", dt);
        }      
    
    }
}
