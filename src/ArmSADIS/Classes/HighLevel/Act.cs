using System;
using System.Web;
using System.Data.Sql;
using System.Data.SqlClient;
using ArmSADIS.ModuleOper.Reports;

namespace ArmSADIS.Classes.HighLevel
{
    /// <summary>
    /// Акт выполненных работ
    /// </summary>
    public class Act
    {
        #region Private Fields
        private int actId;
        private int contractId;
        private int monthId;
        private string actName;
        private int actNumber;
        private DateTime actDate;
        private DateTime actDateBegin;
        private DateTime actDateEnd;
        private string contractName;
        private int genContractId;
        private string genContractName;
        private DateTime genContractDate;
        private string genContractNumber;
        private int contractorId;
        private string contractorName;
        private int genContractorId;
        private string genContractorName;
        #endregion

        #region Public Properties
        /// <summary>
        /// Идентификатор акта
        /// </summary>
        public int ActId
        {
            get { return actId; }
            set { actId = value; }
        }
        /// <summary>
        /// Идентификатор контракта
        /// </summary>
        public int ContractId
        {
            get { return contractId; }
            set { contractId = value; }
        }
        /// <summary>
        /// Идентификатор месяца контракта
        /// </summary>
        public int MonthId
        {
            get { return monthId; }
            set { monthId = value; }
        }
        /// <summary>
        /// Наименование акта
        /// </summary>
        public string Name
        {
            get { return actName; }
            set { actName = value; }
        }
        /// <summary>
        /// Номер акта
        /// </summary>
        public int Number
        {
            get { return actNumber; }
            set { actNumber = value; }
        }
        /// <summary>
        /// Дата утверждения акта
        /// </summary>
        public DateTime Date
        {
            get { return actDate; }
            set { actDate = value; }
        }
        /// <summary>
        /// Начало периода работ
        /// </summary>
        public DateTime DateBegin
        {
            get { return actDateBegin; }
            set { actDateBegin = value; }
        }
        /// <summary>
        /// Конец периода работ
        /// </summary>
        public DateTime DateEnd
        {
            get { return actDateEnd; }
            set { actDateEnd = value; }
        }
        /// <summary>
        /// Наименование договора (контракта)
        /// </summary>
        public string ContractName
        {
            get { return contractName; }
            set { contractName = value; }
        }
        /// <summary>
        /// Идентификатор генерального контракта
        /// </summary>
        public int GenContractId
        {
            get { return genContractId; }
            set { genContractId = value; }
        }
        /// <summary>
        /// Наименование генерального договора (контракта)
        /// </summary>
        public string GenContractName
        {
            get { return genContractName; }
            set { genContractName = value; }
        }
        /// <summary>
        /// Дата утверждения генерального договора (контракта)
        /// </summary>
        public DateTime GenContractDate
        {
            get { return genContractDate; }
            set { genContractDate = value; }
        }
        /// <summary>
        /// Номер генерального договора (контракта)
        /// </summary>
        public string GenContractNumber
        {
            get { return genContractNumber; }
            set { genContractNumber = value; }
        }
        /// <summary>
        /// Идентификатор подрятчика
        /// </summary>
        public int ContractorId
        {
            get { return contractorId; }
            set { contractorId = value; }
        }
        /// <summary>
        /// Наименование подрятчика
        /// </summary>
        public string ContractorName
        {
            get { return contractorName; }
            set { contractorName = value; }
        }
        /// <summary>
        /// Идентификатор генерального подрятчика
        /// </summary>
        public int GenContractorId
        {
            get { return genContractorId; }
            set { genContractorId = value; }
        }
        /// <summary>
        /// Наименование генерального подрятчика
        /// </summary>
        public string GenContractorName
        {
            get { return genContractorName; }
            set { genContractorName = value; }
        }
        #endregion
    }
}
