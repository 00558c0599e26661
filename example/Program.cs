/*
 * Builds a proposal holding one challan with two budget heads, writes it to indented XML with
 * DataContractSerializer, prints that XML, then reads it back and prints the case number, the
 * counts and the first challan's date and amount. Challandate is never set here, so the printed
 * date is whatever a new Challan holds on its own.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using AutoDCR.ServiceHelper.EL;

// A caller fills a proposal, sends it as the service does and reads it back.
var proposal = new Proposal { CaseNo = "BP-12", OwnerName = "A. Owner", Address = "1 Park Lane", ULB = "Ward 4" };
var challan = new Challan { ChallanNo = "CH-1", Type = "Scrutiny", CaseNo = proposal.CaseNo, ChallanAmount = 1500.75 };
// ChallanAmount above is set by hand to the heads' sum, 1000.5 + 500.25 = 1500.75; nothing here
// adds them.
challan.BudgetHeadlist.Add(new BudgetHeads { BudgetHeadId = 11, Description = "Scrutiny fee", Amount = 1000.5 });
challan.BudgetHeadlist.Add(new BudgetHeads { BudgetHeadId = 12, Description = "Labour cess", Amount = 500.25 });
proposal.Challans.Add(challan);

var serializer = new DataContractSerializer(typeof(Proposal));
var xml = new StringWriter();
// Disposing the writer flushes it into the StringWriter, so the XML is complete before it is
// printed and parsed.
using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
    serializer.WriteObject(writer, proposal);
Console.WriteLine(xml);

var back = (Proposal)serializer.ReadObject(XmlReader.Create(new StringReader(xml.ToString())));
Console.WriteLine($"Read back {back.CaseNo}: {back.Challans.Count} challan(s), " +
    $"{back.Challans[0].BudgetHeadlist.Count} budget head(s), dated {back.Challans[0].Challandate}, amount {back.Challans[0].ChallanAmount}");
