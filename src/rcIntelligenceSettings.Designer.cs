namespace ZenmeMex.SQLSvr.SQLLab
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class rcIntelligenceSettings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal rcIntelligenceSettings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenmeMex.SQLSvr.SQLLab.rcIntelligenceSettings", typeof(rcIntelligenceSettings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string OptIntelligence
        {
            get
            {
                return ResourceManager.GetString("OptIntelligence", resourceCulture);
            }
        }

        internal static string PlanGuideHintsQuota
        {
            get
            {
                return ResourceManager.GetString("PlanGuideHintsQuota", resourceCulture);
            }
        }

        internal static string PlanGuideIntelligence
        {
            get
            {
                return ResourceManager.GetString("PlanGuideIntelligence", resourceCulture);
            }
        }
    }
}
