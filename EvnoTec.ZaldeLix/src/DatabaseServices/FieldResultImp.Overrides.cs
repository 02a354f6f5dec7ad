namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The members of FieldResultImp (FieldResultImp.cs), each forwarded to the native field result.
    public partial class FieldResultImp
    {
        /// <summary>
        /// Stores the value as the field's result.
        /// </summary>
        public override unsafe void SetFieldValue(object pValue)
        {
            using (ResultBuffer value = new ResultBuffer(new TypedValue((int)Field.ValueTypeCode(pValue), pValue)))
            {
                Module1.FieldResultSetFieldValue(GetUnmanagedObject(), value.GetUnmanagedObject());
            }
        }

        public override unsafe void setEvaluationStatus(FieldEvaluationStatus errorStatus, int errorCode, string errorMessage)
        {
            fixed (char* message = errorMessage)
            {
                Module1.FieldResultSetEvaluationStatus(GetUnmanagedObject(), (int)errorStatus, errorCode, message);
            }
        }
    }
}
