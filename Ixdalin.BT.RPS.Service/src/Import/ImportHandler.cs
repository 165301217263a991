using System;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.Service.Import
{
    /// <summary>
    /// Abstract class for impport handlers.
    /// </summary>
    public abstract class ImportHandler
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        protected ImportHandler()
        {
        }

        /// <summary>
        /// Validate imported element.
        /// </summary>
        /// <param name="data">data to validate.</param>
        /// <typeparam name="T">Type of element to validate.</typeparam>
        protected void Validate<T>(T data)
            where T : IRecordable
        {
            // Errors are collected in encounter order so that every failing element is reported,
            // not just the first.
            var exList = new Queue<Exception>();
            foreach (IRecordable element in data.Elements)
            {
                try
                {
                    // Any exception type from an element is caught, so one bad record does not
                    // stop checking the rest.
                    element.Validate();
                }
                catch (Exception ex)
                {
                    exList.Enqueue(ex);
                }
            }

            // With no failures, or no elements, the method returns normally.
            if (exList.Count > 0)
            {
                // Callers receive an AggregateException even when only one element failed; the
                // original exceptions are in InnerExceptions.
                throw new AggregateException(exList);
            }
        }
    }
}
