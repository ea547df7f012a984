/*
 * Defines a WCF service whose one operation returns a fixed list of two journal detail records.
 * The data contract type sets the serialized shape, and the WebGet attribute on the implementation
 * exposes the operation as an HTTP GET answered in JSON.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace ArmSADIS.Services
{
    [ServiceContract]
    public interface IReportService
    {
        [OperationContract()]
        List<JournalDetail> JournalDetailList();
    }

    [DataContract]
    public class JournalDetail
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DateTime DateBegin { get; set; }

        [DataMember]
        public DateTime DateEnd { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public float Value { get; set; }
    }

    public class ReportService : IReportService
    {
        /// <summary>
        /// When the operation is called through a web HTTP endpoint, the returned list is
        /// serialized as a JSON array.
        /// </summary>
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        public List<JournalDetail> JournalDetailList()
        {
            // A new list is built on each call. Each date property reads DateTime.Now separately,
            // so begin and end can differ by a few ticks.
            return new List<JournalDetail>
            {
                new JournalDetail
                {
                    Id = 1,
                    DateBegin = DateTime.Now,
                    DateEnd = DateTime.Now,
                    Value = 100,
                    Comment = "Comment1"
                },
                new JournalDetail
                {
                    Id = 2,
                    DateBegin = DateTime.Now,
                    DateEnd = DateTime.Now,
                    Value = 200,
                    Comment = "Comment2"
                }
            };
        }
    }
}
