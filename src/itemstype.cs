/*
 * Plain record for one offer row. The OfferListAdapter constructor fills it, and GetView reads it.
 */
using Java.Lang;

namespace VelreNex
{
  public class itemstype
  {
    public string name { get; set; }
    public string description { get; set; }
    public string type { get; set; }
    public string discountamount { get; set; }
    public string mainmage { get; set; }
    public string path { get; set; }
    public string enddate { get; set; }
  }
}
