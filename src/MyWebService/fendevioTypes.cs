#pragma warning disable 1591

namespace VelreNex.MyWebService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class offervar {
        
        public string offerid;
        
        public string name;
        
        public string description;
        
        public string fineprint;
        
        public string client;
        
        public string mainimage;
        
        public imagede[] images;
        
        public displayit[] displays;
        
        public string couponcode;
        
        public string expirationdate;
        
        public string enddate;
        
        public string type;
        
        public string numclaim;
        
        public string getdesc;
        
        public string iconname;
        
        public string discountamount;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class offervarR {
        
        public string offerid;
        
        public string name;
        
        public string description;
        
        public string fineprint;
        
        public string client;
        
        public string mainimage;
        
        public imagede[] images;
        
        public displayit[] displays;
        
        public string couponcode;
        
        public string expirationdate;
        
        public string enddate;
        
        public string type;
        
        public string numclaim;
        
        public string getdesc;
        
        public string iconname;
        
        public string discountamount;
        
        public string redeem;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class displayit {
        
        public string num_display;
        
        public string business;
        
        public string latitude;
        
        public string longitude;
        
        public string address;
        
        public string city;
        
        public string phone;
        
        public string website;
        
        public string logo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class imagede {
        
        public string image;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class geo {
        
        public string latit;
        
        public string longit;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class filter {
        
        public string name;
        
        public string industry;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class infuser {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://app3.offers-service.example/soap/fendevio")]
    public partial class infuser_new {
        
        public string email;
        
        public string firstname;
        
        public string lastname;
        
        public string phone;
    }
    
}

#pragma warning restore 1591
