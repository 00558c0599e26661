/*
 * xUnit tests that send a Receipt and a filled Proposal through DataContractSerializer and compare
 * the result member by member. One test also checks that a new Challan stamps Challandate with the
 * local current time. Another reads hand-written XML to show that a list element left out of the
 * XML comes back null.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using AutoDCR.ServiceHelper.EL;
using Xunit;

public class ContractTests
{
    /// <summary>
    /// Hand-written XML must use this namespace, or ReadObject will not match the root and member
    /// elements.
    /// </summary>
    const string Ns = "http://schemas.datacontract.org/2004/07/AutoDCR.ServiceHelper.EL";

    static T RoundTrip<T>(T value)
    {
        var serializer = new DataContractSerializer(typeof(T));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, value);
        // Rewinding is needed because WriteObject leaves the position at the end, where there
        // would be nothing left to read.
        stream.Position = 0;
        return (T)serializer.ReadObject(stream);
    }

    static T Read<T>(string xml) =>
        (T)new DataContractSerializer(typeof(T)).ReadObject(XmlReader.Create(new StringReader(xml)));

    [Fact]
    public void ReceiptCrossesTheWireWhole()
    {
        var receipt = new Receipt
        {
            ChallanNo = "CH-7", ReceiptNo = "R-1", PayOrderNo = "PO-9", BankName = "State Bank",
            BranchName = "Main Road", PaymentAmount = 2500.75, ULB = "Ward 4"
        };
        // With strict set, any public member that differs makes the test fail.
        Assert.Equivalent(receipt, RoundTrip(receipt), strict: true);
    }

    [Fact]
    public void FilledProposalCrossesTheWireWhole()
    {
        var proposal = new Proposal
        {
            CaseNo = "BP-12", OwnerName = "A. Owner", Address = "1 Park Lane", ArchitectName = "B. Architect", ULB = "Ward 4"
        };
        // The two timestamps bracket the Challan's construction, so the check below can require
        // Challandate to fall between them.
        var before = DateTime.Now;
        var fee = new Challan
        {
            ChallanId = 1, ChallanNo = "CH-1", Type = "Scrutiny", TotalAmount = 1500.5, LateFee = 0.25,
            ChallanAmount = 1500.75, CaseNo = "BP-12", OwnerName = "A. Owner", Address = "1 Park Lane",
            ArchitectName = "B. Architect", ULB = "Ward 4"
        };
        var after = DateTime.Now;
        fee.BudgetHeadlist.Add(new BudgetHeads { BudgetHeadId = 11, Description = "Scrutiny fee", Amount = 1000.5 });
        fee.BudgetHeadlist.Add(new BudgetHeads { BudgetHeadId = 12, Description = "Labour cess", Amount = 500.25 });
        proposal.Challans.Add(fee);
        // This second challan has an explicit date and no budget heads, so the round trip also
        // covers an empty list. The check at the end confirms the challan order survives.
        proposal.Challans.Add(new Challan { ChallanId = 2, ChallanNo = "CH-2", Challandate = new DateTime(2026, 3, 1, 10, 30, 0) });

        Assert.Equal(DateTimeKind.Local, fee.Challandate.Kind);
        Assert.InRange(fee.Challandate, before, after);
        var back = RoundTrip(proposal);
        Assert.Equivalent(proposal, back, strict: true);
        Assert.Equal(new[] { "CH-1", "CH-2" }, back.Challans.ConvertAll(c => c.ChallanNo));
    }

    [Fact]
    public void MissingListsAreReadAsNull()
    {
        Assert.Null(Read<Proposal>($"<Proposal xmlns=\"{Ns}\"><CaseNo>BP-12</CaseNo></Proposal>").Challans);
        Assert.Null(Read<Challan>($"<Challan xmlns=\"{Ns}\"><ChallanNo>CH-1</ChallanNo></Challan>").BudgetHeadlist);
    }
}
