/*
 * Export attribute for views, exported under the contract type object, with RegionName exposed as
 * MEF metadata through MetadataAttribute.
 */
namespace Com.SampleApp.Infrastructure.Behaviour
{
    using System;
    using System.ComponentModel.Composition;

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ViewExportAttribute : ExportAttribute
    {
        public ViewExportAttribute() : base(typeof(object))
        {
        }

        public string RegionName { get; set; }
    }
}
