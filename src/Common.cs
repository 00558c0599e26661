/*
 * Holds the data contracts that DataContractSerializer carries between a service and its clients.
 * A Proposal groups the Challans for one case, each Challan breaks its amount down into
 * BudgetHeads, and a Receipt records a payment made against a challan number. Only members marked
 * DataMember are serialized, and no type here checks that the amounts add up.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
namespace AutoDCR.ServiceHelper.EL
{
    [DataContract]
    public class Receipt
    {
        [DataMember]
        public string ChallanNo { get; set; }
        [DataMember]
        public string ReceiptNo { get; set; }
        [DataMember]
        public string PayOrderNo { get; set; }
        [DataMember]
        public string BankName { get; set; }
        [DataMember]
        public string BranchName { get; set; }
        [DataMember]
        public double PaymentAmount { get; set; }

        [DataMember]
        public string ULB { get; set; }
    }
    [DataContract]
    public class Proposal
    {
        [DataMember]
        public List<Challan> Challans { get; set; }
        [DataMember]
        public string CaseNo { get; set; }
        [DataMember]
        public string OwnerName { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string ArchitectName { get; set; }
        [DataMember]
        public string ULB { get; set; }
        /// <summary>
        /// A Proposal built with new starts with an empty Challans list, so callers can add to it
        /// without a null check.
        /// </summary>
        public Proposal()
        {
            Challans = new List<Challan>();
        }
    }
    [DataContract]
    public class BudgetHeads
    {
        [DataMember]
        public int BudgetHeadId { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public double Amount { get; set; }

    }
    [DataContract]
    public class Challan
    {
        [DataMember]
        public List<BudgetHeads> BudgetHeadlist { get; set; }
        [DataMember]
        public int ChallanId { get; set; }
        [DataMember]
        public DateTime Challandate { get; set; }
        [DataMember]
        public string ChallanNo { get; set; }
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public double TotalAmount { get; set; }
        [DataMember]
        public double LateFee { get; set; }
        [DataMember]
        public double ChallanAmount { get; set; }
        [DataMember]
        public string CaseNo { get; set; }
        [DataMember]
        public string OwnerName { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string ArchitectName{ get; set; }
        [DataMember]
        public string ULB { get; set; }
        public Challan()
        {
            // DataContractSerializer skips constructors, so a deserialized Challan keeps whatever
            // list the message carries, which may be null when the member is absent.
            BudgetHeadlist = new List<BudgetHeads>();                      
            // Defaults the date to the local creation time, for example the moment a new challan
            // is made, unless a caller or deserialization sets it.
            Challandate = DateTime.Now;
        }
    }
}
