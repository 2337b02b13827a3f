namespace ZenmeMex.Common
{
    /// <summary>
    /// Kind of one engine reply. The engine names it in the MessageType attribute of the reply's
    /// root element; TXMLOperator.getMessageType reads it.
    /// </summary>
    public enum TMessageType
    {
        /// <summary>Backend waiting to finish.</summary>
        Wait,
        /// <summary>Invalid state: the request could not be carried out.</summary>
        Invalid,
        /// <summary>The reply has content.</summary>
        Content,
        /// <summary>The request is finished.</summary>
        Complete,
        /// <summary>The request was aborted.</summary>
        Abort,
        /// <summary>Terminated on error, or a content message that may carry an error.</summary>
        Error,
        /// <summary>The request was cancelled.</summary>
        Cancel,
        /// <summary>The request returned (end of a Complete/Cancel/Error/Return stream).</summary>
        Return,
        /// <summary>A progress or information message.</summary>
        Message,
        /// <summary>The reason of a cancel.</summary>
        CancelReason
    }
}
