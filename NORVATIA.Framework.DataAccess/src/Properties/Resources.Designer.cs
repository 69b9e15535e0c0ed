namespace NORVATIA.Framework.DataAccess.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORVATIA.Framework.DataAccess.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ExceptionColumnEmpty
        {
            get { return ResourceManager.GetString("ExceptionColumnEmpty", resourceCulture); }
        }

        internal static string ExceptionConnectionStringsNoNode
        {
            get { return ResourceManager.GetString("ExceptionConnectionStringsNoNode", resourceCulture); }
        }

        internal static string ExceptionNotDefine
        {
            get { return ResourceManager.GetString("ExceptionNotDefine", resourceCulture); }
        }

        internal static string ExceptionNotKey
        {
            get { return ResourceManager.GetString("ExceptionNotKey", resourceCulture); }
        }

        internal static string ExceptionNotSetColumnAttribute
        {
            get { return ResourceManager.GetString("ExceptionNotSetColumnAttribute", resourceCulture); }
        }

        internal static string ExceptionNullOrEmptyString
        {
            get { return ResourceManager.GetString("ExceptionNullOrEmptyString", resourceCulture); }
        }

        internal static string ExceptionTypeNotExists
        {
            get { return ResourceManager.GetString("ExceptionTypeNotExists", resourceCulture); }
        }

        internal static string ExecptionNotSetTableAttribute
        {
            get { return ResourceManager.GetString("ExecptionNotSetTableAttribute", resourceCulture); }
        }
    }
}
