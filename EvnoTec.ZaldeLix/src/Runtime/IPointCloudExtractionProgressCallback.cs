using System;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Long extractions report through this interface. The extraction should poll Cancelled,
    /// because Cancel only marks the request to stop.
    /// </summary>
    public interface IPointCloudExtractionProgressCallback
    {

        //
        // Summary:
        //     Update the progress message of Extraction Progress
        void UpdateCaption(string caption);

        //
        // Summary:
        //     Close the progress of Extraction ProgressG
        void End();

        //
        // Summary:
        //     Cancel the current extraction by close the Extraction Progress
        void Cancel();

        //
        // Summary:
        //     Check if the extraction is cancelled or not
        bool Cancelled();

        //
        // Summary:
        //     Upate the progress of the Extraction progress
        void UpdateProgress(Int32 progress);

        //
        // Summary:
        //     Update the reminding time for the Extraction
        void UpdateRemainTime(double remainTime);
    }
}
