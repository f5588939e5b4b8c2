// Stand-in for Android (Mono.Android): Android.Widget.Filter: filtering runs on a worker thread, results are published on the main thread.
namespace Android.Widget
{
    public interface IFilterable
    {
        Filter Filter { get; }
    }

    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        public void InvokeFilter(string constraint) => InvokeFilter(constraint == null ? null : new Java.Lang.String(constraint));
        public void InvokeFilter(Java.Lang.ICharSequence constraint)
        {
            // Each call runs on its own here; Android's Filter drops a pending request when a
            // newer one arrives.
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                var results = PerformFiltering(constraint);
                Device.Device.Post(() => PublishResults(constraint, results));
            });
        }

        public class FilterResults : Java.Lang.Object
        {
            public object Values { get; set; }
            public int Count { get; set; }
        }
    }
}
