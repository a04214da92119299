// Stand-in for the maker's product description (SelsaRen.Common.Misc.ProductInfo), read from the program's assembly.
using System;
using System.IO;
using System.Reflection;

namespace SelsaRen.Common.Misc
{
    public interface IProductInfo
    {
        string ProductName { get; }

        string FormatVersion { get; }
    }

    public class ProductInfo : IProductInfo
    {
        private static readonly ProductInfo s_instance = new ProductInfo();
        private readonly string m_name;
        private readonly string m_version;

        private ProductInfo()
        {
            Assembly entry = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(entry, typeof(AssemblyProductAttribute));
            m_name = product != null && product.Product.Length > 0 ? product.Product : Path.GetFileNameWithoutExtension(entry.Location);
            m_version = entry.GetName().Version.ToString(3);
        }

        public static IProductInfo Instance
        {
            get { return s_instance; }
        }

        public string ProductName
        {
            get { return m_name; }
        }

        /// <summary>
        /// The version as major.minor.build.
        /// </summary>
        public string FormatVersion
        {
            get { return m_version; }
        }
    }
}
