namespace CYRETIX.Sequoia.EdiMessages
{
    using System;
    using CYRETIX.Sequoia.EdiMessages.Properties;

/// <summary>
    /// Provides methods to split EDI messages
    /// </summary>
    public static class EdiSplitter
    {
        /// <summary>
        /// Splits the message text based on the Edi Character Set and returns the segments in the message
        /// </summary>
        /// <param name="messageText">The messages text to split into segments</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>        
        /// <returns>An arry of strings, representing each segment in the message</returns>        
        internal static string[] SplitMessage(string messageText, IEdiCharacterSet characterSet)
        {
            if (string.IsNullOrEmpty(messageText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with a segment terminator
            if (messageText[messageText.Length - 1] == characterSet.IS4)
            {
                messageText = messageText.Substring(0, messageText.Length - 1);
            }

            return messageText.SplitEdiString(characterSet, EdiDelimeter.Is4);
        }

        /// <summary>
        /// Splits the message text based on the Edi Character Set and returns a exact number of segments in the message, throwing an exception if the count of segments is different to the count of expected segments
        /// </summary>
        /// <param name="messageText">The messages text to split into segments</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <param name="expectedSegmentCount">The count of the segments expected in the message</param>
        /// <returns>An arry of strings, representing each segment in the message</returns>
        internal static string[] SplitMessageExact(string messageText, IEdiCharacterSet characterSet, int expectedSegmentCount)
        {
            if (string.IsNullOrEmpty(messageText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with a segment terminator
            if (messageText[messageText.Length - 1] == characterSet.IS4)
            {
                messageText = messageText.Substring(0, messageText.Length - 1);
            }

            var segments = messageText.SplitEdiString(characterSet, EdiDelimeter.Is4);

            if (segments.Length != expectedSegmentCount)
            {
                throw new EdiMessageException(Resources.UnexpectedSegmentCount);
            }

            return segments;
        }

        /// <summary>
        /// Splits the message text based on the Edi Character Set and returns a minimum number of segments in the message, throwing an exception if the count of segments is less than the count of expected segments.
        /// </summary>
        /// <param name="messageText">The messages text to split into segments</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <param name="expectedSegmentCount">The count of the segments expected in the message</param>
        /// <returns>An arry of strings, representing each segment in the message</returns>
        public static string[] SplitMessageMinimum(string messageText, IEdiCharacterSet characterSet, int expectedSegmentCount)
        {
            if (string.IsNullOrEmpty(messageText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            if (characterSet == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "characterSet");
            }

            // Make sure the message does not end with a segment terminator
            if (messageText[messageText.Length - 1] == characterSet.IS4)
            {
                messageText = messageText.Substring(0, messageText.Length - 1);
            }

            var segments = messageText.SplitEdiString(characterSet, EdiDelimeter.Is4);

            if (segments.Length < expectedSegmentCount)
            {
                throw new EdiMessageException(Resources.UnexpectedSegmentCount);
            }

            return segments;
        }

        /// <summary>
        /// Splits the segment text based on the Edi Character Set and returns the elements in the segment
        /// </summary>
        /// <param name="segmentText">The segment to split based on the character set</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <returns>An arry of strings, representing each element in the segement</returns>
        internal static string[] SplitSegment(string segmentText, IEdiCharacterSet characterSet)
        {
            if (string.IsNullOrEmpty(segmentText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with a segment terminator
            if (segmentText[segmentText.Length - 1] == characterSet.IS4)
            {
                segmentText = segmentText.Substring(0, segmentText.Length - 1);
            }

            return segmentText.SplitEdiString(characterSet, EdiDelimeter.Is3);
        }

        /// <summary>
        /// Splits the segment text based on the Edi Character Set and returns an exact number of elements in the segment, throwing an exception if the count of elements is different to the number of expected elements
        /// </summary>
        /// <param name="segmentText">The segment to split based on the character set</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <param name="expectedElementCount">The expected count of elements in the segment</param>
        /// <returns>An arry of strings, representing each element in the segement</returns>
        internal static string[] SplitSegmentExact(string segmentText, IEdiCharacterSet characterSet, int expectedElementCount)
        {
            if (string.IsNullOrEmpty(segmentText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with an element terminator
            if (segmentText[segmentText.Length - 1] == characterSet.IS4 || segmentText[segmentText.Length - 1] == characterSet.IS3)
            {
                segmentText = segmentText.Substring(0, segmentText.Length - 1);
            }

            var elements = segmentText.SplitEdiString(characterSet, EdiDelimeter.Is3);

            if (elements.Length != expectedElementCount)
            {
                throw new EdiMessageException("Unexpected element count");
            }

            return elements;
        }

        /// <summary>
        /// Splits the segment text based on the Edi Character Set and returns a minimum number of elements in the segment, throwing an exception if the count of elements is less than the number of expected elements
        /// </summary>
        /// <param name="segmentText">The segment to split based on the character set</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <param name="expectedElementCount">The expected minimum count of elements in the segment</param>
        /// <returns>An arry of strings, representing each element in the segement</returns>
        internal static string[] SplitSegmentMinimum(string segmentText, IEdiCharacterSet characterSet, int expectedElementCount)
        {
            if (string.IsNullOrEmpty(segmentText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with a segment terminator
            if (segmentText[segmentText.Length - 1] == characterSet.IS4)
            {
                segmentText = segmentText.Substring(0, segmentText.Length - 1);
            }

            var elements = segmentText.SplitEdiString(characterSet, EdiDelimeter.Is3);

            if (elements.Length < expectedElementCount)
            {
                throw new EdiMessageException("Unexpected element count");
            }

            return elements;
        }

        /// <summary>
        /// Splits the element text based on the Edi Character Set and returns the components in the element
        /// </summary>
        /// <param name="elementText">The element to break down into smaller components</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <returns>An arry of strings, representing each element in the segement</returns>
        internal static string[] SplitElement(string elementText, IEdiCharacterSet characterSet)
        {
            if (string.IsNullOrEmpty(elementText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with a segment terminator
            if (elementText[elementText.Length - 1] == characterSet.IS4)
            {
                elementText = elementText.Substring(0, elementText.Length - 1);
            }

            return elementText.SplitEdiString(characterSet, EdiDelimeter.Is1);
        }

        /// <summary>
        /// Splits the element text based on the Edi Character Set and returns an exact number of components in the element, throwing an exception if the count of components doesn't match the count of expected components
        /// </summary>
        /// <param name="elementText">The element to break down into smaller components</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <param name="expectedComponentCount">The count of components expected in the element</param>
        /// <returns>An arry of strings, representing each element in the segement</returns>
        internal static string[] SplitElementExact(string elementText, IEdiCharacterSet characterSet, int expectedComponentCount)
        {
            if (string.IsNullOrEmpty(elementText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with a segment terminator
            if (elementText[elementText.Length - 1] == characterSet.IS4)
            {
                elementText = elementText.Substring(0, elementText.Length - 1);
            }

            var components = elementText.SplitEdiString(characterSet, EdiDelimeter.Is1);

            if (components.Length != expectedComponentCount)
            {
                throw new EdiMessageException("Unexpected component count");
            }

            return components;
        }

        /// <summary>
        /// Splits the element text based on the Edi Character Set and returns a minimum number of components in the element, throwing an exception if the count of components is less than the count of expected components
        /// </summary>
        /// <param name="elementText">The element to break down into smaller components</param>
        /// <param name="characterSet">The constant set of sender dependent EDI characters to split the message by</param>
        /// <param name="expectedComponentCount">The count of components expected in the element</param>
        /// <returns>An arry of strings, representing each element in the segement</returns>
        internal static string[] SplitElementMinimum(string elementText, IEdiCharacterSet characterSet, int expectedComponentCount)
        {
            if (string.IsNullOrEmpty(elementText))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            // Make sure the message does not end with a segment terminator
            if (elementText[elementText.Length - 1] == characterSet.IS4)
            {
                elementText = elementText.Substring(0, elementText.Length - 1);
            }

            var components = elementText.SplitEdiString(characterSet, EdiDelimeter.Is1);

            if (components.Length < expectedComponentCount)
            {
                throw new EdiMessageException("Unexpected component count");
            }

            return components;
        }
    }
}
