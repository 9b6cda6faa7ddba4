/*
 * Data holders for a license selection list: a Product groups its LicenseData entries, and each
 * entry records a checkbox state, label, enablement, and contract, product, span and version
 * numbers. They are plain CLR properties, not dependency properties, despite the DependencyObject
 * base.
 */
using System;
using System.Collections.Generic;

namespace ProductServices.ClientInterface
{
  public class Product : System.Windows.DependencyObject
  {
    public string Name { get; set; }
    public List<LicenseData> Data { get; set; }
  }

  public class LicenseData : System.Windows.DependencyObject
  {
    public bool InitialCheckStatus { get; set; }
    public bool Checked { get; set; }
    public string Text { get; set; }
    public bool IsEnabled { get; set; }
    public Int32 LicenseContractDataId { get; set; }
    public Int32 ProductId { get; set; }
    public Int32 Span { get; set; }
    public Int32 Version { get; set; }

    public LicenseData(bool chked, string text, bool enabled, Int32 id, Int32 productId, Int32 span, Int32 version)
    {
      Checked = chked;
      Text = text;
      IsEnabled = enabled;
      LicenseContractDataId = id;
      // Snapshot of the starting checked state, so a later Checked value can be compared against
      // it.
      InitialCheckStatus = Checked;
      Span = span;
      ProductId = productId;
      Version = version;
    }
  }
}
