/*
 * Handles an app request to repeal an attendance audit bill: a check keyed on a value from the
 * request either ends the call early, or a combined statement runs and a message is sent.
 */
using DBUtility;

using Model;
using Singletons;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Belrator_UserKaoQin
    /// </summary>
    public partial class Belrator_UserKaoQin
    {
        /// <summary>
        /// 通过app提交撤销考勤审批单
        /// </summary>
        public string SubmitRepealUserKaoQinAuditBill(Model.JsonClass.GetUserKaoQinAuditBillImageObject back)
        {
            // The check's first argument (from Sentinel0222 and a value read from back) is passed
            // again to InstanceHolder0276 below.
            if (PineHolder.Invoke(InstanceHolder0227.Call(Sentinel0222.Call(), InstanceHolder1092.Invoke(back)), StringFormatter.Call(StringResources.Get(11265423), StaticHolder22.Invoke(back), StringResources.Get(6871869))))
            {
                return StringResources.Get(155470);
            }
            else
            {
                SendMessageXG sender;
                // Each of the three parts embeds StaticHolder22's value from back before they are
                // joined.
                string firstPart = StringFormatter.Call(StringResources.Get(11265542), StaticHolder22.Invoke(back), StringResources.Get(1109800));
                string secondPart = StringFormatter.Call(StringResources.Get(11265674), StaticHolder22.Invoke(back), StringResources.Get(1109800));
                string thirdPart = StringFormatter.Call(StringResources.Get(11265814), StaticHolder22.Invoke(back), StringResources.Get(390105));
                int affectedRows = InstanceHolder0276.Invoke(InstanceHolder0227.Call(Sentinel0222.Call(), InstanceHolder1092.Invoke(back)), StringFormatter.Call(firstPart, secondPart, thirdPart));

                // The sender from SlotHolder002 is passed to SingletonHolder0215 along with
                // several values read from back.
                sender = SlotHolder002.Call();
                SingletonHolder0215.Invoke(sender, StaticHolder22.Invoke(back), "", SingletonHolder0262.Invoke(back), StringResources.Get(41425), "", InstanceHolder1092.Invoke(back), BillOperatorReader.Invoke(back), "");
                return StringResources.Get(39311);
            }
        }
    }
}
