namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Every asynchronous result must expose a Status, and the ResultCallback constraint relies on
    /// this.
    /// </summary>
    public interface Result
    {

        /// <summary>
        /// Returns the status of the requested operation.
        /// </summary>
        Status getStatus();
    }

    /// <summary>
    /// R is limited to Result types, so onResult can always call getStatus on its argument.
    /// </summary>
    public interface ResultCallback<R> where R : Result
    {

        /// <summary>
        /// Subclasses should implement this method to handle the <code>PendingResult.cs</code>
        /// when an asynchronous operation is complete. Depending on the nature of the
        /// <code>PendingResult.cs</code>, this may include releasing buffers held
        /// by the result, or dealing with the status information.
        /// </summary>
        /// <param name='arg_Result_1'> A reference to the
        /// <code>PendingResult.cs</code> returned when the asynchronous
        /// operation has completed. </param>
        void onResult(R arg_Result_1);
    }
}
