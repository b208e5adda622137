using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace Workflow.EDA.Xml
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAReconcilePartsSelectStatusBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAReconcilePartsSelectStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAGetStagingDirStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDARefreshStatusBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDARefreshStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDACheckOutStatusBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDACheckOutStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDASaveAsStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAPreSaveAsStatusBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAPreSaveAsStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDASaveStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAPreSaveDerivedDataStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDASaveDerivedDataStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDACancelCheckoutStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAPreSaveStatusBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAPreSaveStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDAPreCheckInStatusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDALibStatusType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ugs.com/tc/EDAStatus")]
    [System.Xml.Serialization.XmlRootAttribute("EDAStatus", Namespace = "http://www.ugs.com/tc/EDAStatus", IsNullable = false)]
    public class EDAStatusBaseType
    {

        private string statusField;

        private string messageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }
}
