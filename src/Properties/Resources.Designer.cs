namespace BayernFlora.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the images of the buttons.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BayernFlora.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Find
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Find"))); }
        }

        internal static global::System.Drawing.Bitmap Insert
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Insert"))); }
        }

        internal static global::System.Drawing.Bitmap Stop3
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Stop3"))); }
        }
    }
}
