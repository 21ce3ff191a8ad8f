/*
 * Sums a quantity over entries drawn from the submitted bill model, then fetches a DataTable built
 * from values in that model. When the table's count check passes, a PrintARAP is filled from the
 * model, the summed quantity and table cells, and passed through a final helper. Otherwise a
 * CloudPrintARAP with placeholder text is returned. Every read and write goes through
 * DataAccessHelpers delegates, so each field's source is known only by which helper reads which
 * part of subModel.
 */
using System.Data;
using Singletons;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
     
        #region 接口 - 获取单据的应收总计与实付总计 - 商指版
        /// <summary>
        /// 说明：获取单据的应收总计与实付总计 - 商指版
        /// 注意：由于是固定功能，此参数传入的是实体类
        /// </summary>
        public override object GetCloudARAPTotal(Model.JsonClass.BillSubmitGraspCloudPrintModel.Root subModel)
        {
            // The reset helper takes the local by reference. totalQty must start from its reset
            // value before the loop folds into it.
            decimal totalQty = default(decimal);
            DataAccessHelpers.DecimalZeroer.Reset(ref totalQty);
           
            // The loop is skipped unless the entry count from subModel exceeds the constant. In
            // that case totalQty keeps its reset value, and that value still reaches the print
            // model further down.
            if (DataAccessHelpers.InstanceHolder1444.Invoke(DataAccessHelpers.InstanceHolder34.Invoke(subModel)) > DataAccessHelpers.IntConstants.GetValue(172104))
            {

                // The count is re-read through the same helper chain on every pass. The start
                // value and the step both come from the constant table, not literals.
                for (int i = DataAccessHelpers.IntConstants.GetValue(172108); i < DataAccessHelpers.InstanceHolder1444.Invoke(DataAccessHelpers.InstanceHolder34.Invoke(subModel)); i += DataAccessHelpers.IntConstants.GetValue(172112))
                {

                    // Each pass replaces totalQty with the helper's result of combining the
                    // running value with the value read from entry i.
                    totalQty = DataAccessHelpers.InstanceHolder0658.Run(totalQty, DataAccessHelpers.SingletonHolder0556.Run(DataAccessHelpers.SingletonHolder0415.Invoke(DataAccessHelpers.InstanceHolder0134.Invoke(DataAccessHelpers.InstanceHolder34.Invoke(subModel), i))));
                }
            }

           
            // The table query receives this instance, two values read straight from subModel, one
            // value from its nested object, and a string that wraps another nested value between
            // two copies of the same resource string.
            DataTable dtQty = DataAccessHelpers.ProtectedSentinelHolder129.Invoke(this, DataAccessHelpers.InstanceHolder1092.Invoke(subModel),
                DataAccessHelpers.SingletonHolder0262.Invoke(subModel), DataAccessHelpers.InstanceHolder0467.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)),
                DataAccessHelpers.StringFormatter.Run(DataAccessHelpers.StringResources.GetString(45618), DataAccessHelpers.StaticHolder1432.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)), DataAccessHelpers.StringResources.GetString(45618)));

            // Starts from the shared default and is replaced only inside the populated branch. The
            // other branch returns without using it.
            Model.PrintARAP ara = DataAccessHelpers.PrintModelDefaults.Empty;
            // The row-count check on dtQty decides which of the two result types the method
            // returns. Callers get an object and must handle both PrintARAP and CloudPrintARAP.
            if (DataAccessHelpers.SingletonHolder0096.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty)) > DataAccessHelpers.IntConstants.GetValue(172116))
            {
                // The header setters below copy values from subModel and its nested object into
                // the new model. The fixed resource text is set before the date.
                Model.PrintARAP currPrintARAP = DataAccessHelpers.InstanceHolder069.Run();
                DataAccessHelpers.Sentinel0914.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder402.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)));
                DataAccessHelpers.InstanceHolder1057.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder1092.Invoke(subModel));
                DataAccessHelpers.Slot069.Invoke(currPrintARAP, DataAccessHelpers.StringResources.GetString(39311));
                DataAccessHelpers.InstanceHolder0146.Invoke(currPrintARAP, DataAccessHelpers.PrintDateFormatter.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)));

                DataAccessHelpers.SelfHolder024.Invoke(currPrintARAP, DataAccessHelpers.StaticHolder1432.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)));

                // Wherever this test pattern appears, a value that passes the InstanceHolder0510
                // check is replaced by resource 39308. The same string also fills every field of
                // the fallback cloud model.
                DataAccessHelpers.Holder112.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder0510.Run(DataAccessHelpers.SingletonHolder0053.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)))
                    ? DataAccessHelpers.StringResources.GetString(39308)
                    : DataAccessHelpers.SingletonHolder0053.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)));


                // totalQty is passed by reference, so the helper may change the local. The local
                // is not read again afterwards.
                DataAccessHelpers.Holder0352.Invoke(currPrintARAP, DataAccessHelpers.SlotHolder081.Run(ref totalQty));
                DataAccessHelpers.InstanceHolder016.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder0510.Run(DataAccessHelpers.SingletonHolder0073.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)))
                    ? DataAccessHelpers.StringResources.GetString(39308)
                    : DataAccessHelpers.SingletonHolder0073.Invoke(DataAccessHelpers.SpruceHolder.Invoke(subModel)));
                // Each cell read here uses two separate constant lookups, one for the test and one
                // for the value. Both must select the same row and column, or the test will judge
                // a different cell from the one stored. The same applies to the three reads that
                // follow.
                DataAccessHelpers.PrintRateSetter.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder0510.Run(DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172120)), DataAccessHelpers.StringResources.GetString(5453171))))
                    ? DataAccessHelpers.StringResources.GetString(39308)
                    : DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172124)), DataAccessHelpers.StringResources.GetString(5453171))));
                DataAccessHelpers.JuniperSocket.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder0510.Run(DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172128)), DataAccessHelpers.StringResources.GetString(5453186))))
                    ? DataAccessHelpers.StringResources.GetString(39308)
                    : DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172132)), DataAccessHelpers.StringResources.GetString(5453186))));
                DataAccessHelpers.SingletonHolder0602.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder0510.Run(DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172136)), DataAccessHelpers.StringResources.GetString(5878886))))
                    ? DataAccessHelpers.StringResources.GetString(39308)
                    : DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172140)), DataAccessHelpers.StringResources.GetString(5878886))));

                DataAccessHelpers.InstanceHolder0374.Invoke(currPrintARAP, DataAccessHelpers.InstanceHolder0510.Run(DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172144)), DataAccessHelpers.StringResources.GetString(5869407))))
                    ? DataAccessHelpers.StringResources.GetString(39308)
                    : DataAccessHelpers.Holder018.Invoke(DataAccessHelpers.InstanceHolder1077.Invoke(DataAccessHelpers.SingletonHolder0946.Invoke(DataAccessHelpers.Sentinel0782.Invoke(dtQty), DataAccessHelpers.IntConstants.GetValue(172148)), DataAccessHelpers.StringResources.GetString(5869407))));
                ara = currPrintARAP;
                // The populated model goes through one more helper with this instance, and that
                // helper's result becomes the return value.
                return DataAccessHelpers.Sentinel0845.Run(this, ara);
            }
            else
            {
                // Fallback result: a new cloud model whose three set fields all carry the same
                // resource string.
                Model.CloudPrintARAP cloud = DataAccessHelpers.Slot013.Run();
                DataAccessHelpers.NebulaHolder.Invoke(cloud, DataAccessHelpers.StringResources.GetString(39308));
                DataAccessHelpers.CloudPrintTitleSetter.Invoke(cloud, DataAccessHelpers.StringResources.GetString(39308));
                DataAccessHelpers.SingletonHolder090.Invoke(cloud, DataAccessHelpers.StringResources.GetString(39308));
                return cloud;
            }
        }
        #endregion


    }
}
