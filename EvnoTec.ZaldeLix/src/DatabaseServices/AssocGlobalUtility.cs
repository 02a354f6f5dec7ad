/*
 * Static helpers that classify association status values and the dragging state of an evaluation
 * callback. EvaluationRequestSeverityLevel and IsEvaluationRequest agree on the same three change
 * statuses, so a status is an evaluation request exactly when its level is above zero.
 * IsToBeSkipped recognises only the erased and suppressed statuses.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed class AssocGlobalUtility
    {
        /// <summary>
        /// Higher numbers mean a stronger change: ChangedDirectlyAssocStatus gives 3,
        /// ChangedTransitivelyAssocStatus 2 and ChangedNoDifferenceAssocStatus 1. Every other
        /// status, including erased and suppressed, falls to the final else and gives 0.
        /// </summary>
        public static int EvaluationRequestSeverityLevel(
            EvnoTec.ZaldeLix.DatabaseServices.AssocStatus status)
        {
            if (status == AssocStatus.ChangedDirectlyAssocStatus)
            {
                return 3;
            }
            else if (status == AssocStatus.ChangedTransitivelyAssocStatus)
            {
                return 2;
            }
            else if (status == AssocStatus.ChangedNoDifferenceAssocStatus)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool IsDraggingProvidingSubstituteObjects(AssocEvaluationCallback evaluationCallback)
        {
            // A null callback counts as not providing substitutes, so null is answered with false
            // instead of throwing.
            if (null == evaluationCallback)
            {
                return false;
            }

            EvnoTec.ZaldeLix.DatabaseServices.AssocDraggingState state;

            state = evaluationCallback.DraggingState();

            // Every dragging state other than the first and intermediate samples returns false,
            // whatever that state is.
            if ((state != AssocDraggingState.FirstSampleAssocDraggingState) &&
                (state != AssocDraggingState.IntermediateSampleAssocDraggingState))
            {
                return false;
            }

            return true;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool IsEvaluationRequest(
            EvnoTec.ZaldeLix.DatabaseServices.AssocStatus status)
        {
            // The three change statuses fall through to a single return true. Any status not
            // listed, including a number outside the enum, ends at return false.
            switch (status)
            {
                case AssocStatus.ChangedDirectlyAssocStatus:
                case AssocStatus.ChangedTransitivelyAssocStatus:
                case AssocStatus.ChangedNoDifferenceAssocStatus:
                    {
                        return true;
                    }
            }

            return false;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool IsToBeSkipped(
            EvnoTec.ZaldeLix.DatabaseServices.AssocStatus status)
        {
            // Only erased and suppressed statuses return true. The default case just breaks, so
            // every other status reaches return false.
            switch (status)
            {
                case AssocStatus.ErasedAssocStatus:
                case AssocStatus.SuppressedAssocStatus:
                    {
                        return true;
                    }
                default:
                    {
                        break;
                    }
            }

            return false;
        }
    }
}
