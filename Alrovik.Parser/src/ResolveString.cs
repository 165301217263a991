/*
 * Resolves a "codePage" attribute on a string element inside a sequence. The value names a sibling
 * element that supplies the code page, optionally followed by a comma and a 16-bit offset. The
 * sibling is stored as CodePageDependency and the offset as CodePageOffset. Missing siblings,
 * non-string elements, complex parents that are not sequences and bad offsets raise
 * ParserException.
 */
using System;
using System.Globalization;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser
{
    sealed class ResolveString : IResolveItem
    {
        static char[] delimiters = new char[] { ',' };
#region IResolveItem Members

        public string Tag
        {
            get { return "codePage"; }
        }

        public ResolveType Type
        {
            get { return ResolveType.ResolveString; }
        }

        public bool Resolve(ResolveData data)
        {
            IComplexDataObject complexData = data.currentObject.Parent as IComplexDataObject;

			if (complexData != null)
			{
				ISequence sequence = complexData as ISequence;
				if (sequence != null)
				{
					string codePageDependsString = data.currentValue;
                    string codePageDepends = data.currentValue;
                    string codePageOffset = "";

                    // Splitting happens only when a comma appears after the first character:
                    // "enc,16" gives name "enc" and offset "16", while ",16" is looked up whole as
                    // an element name.
                    if (0 < codePageDependsString.IndexOf(','))
                    {
                        // split
                        string[] values = codePageDependsString.Split(delimiters, 2);
                        if (values.Length == 2)
                        {
                            codePageDepends = values[0];
                            codePageOffset = values[1];
                        }
                    }

                    IElement codePageDependency = sequence.GetElement(codePageDepends);
					if (codePageDependency != null)
					{
						Element currentObject = data.currentObject as Element;
						if (currentObject != null)
						{
							// Reference comparison with the shared string base type, so this
							// relies on the element's type having been resolved earlier in the
							// queue.
							if (currentObject.Type == ObjectFactory.StringBaseType)
                            {
                                currentObject.CodePageDependency = codePageDependency;

                                if (codePageOffset.Length > 0)
                                {
                                    try
                                    {
                                        // Accepts 0 to 65535 in invariant format. "-1" or "70000"
                                        // overflow and text like "x" fails to parse, and both
                                        // cases are reported as ParserException.
                                        UInt16 offset = Convert.ToUInt16(codePageOffset, NumberFormatInfo.InvariantInfo);
                                        currentObject.CodePageOffset = offset;
                                    }
                                    catch (FormatException)
                                    {
                                        throw new ParserException("Given Code page offset is not valid: " + data.currentValue, data.currentObject);
                                    }
                                    catch (OverflowException)
                                    {
                                        throw new ParserException("Given Code page offset is not valid: " + data.currentValue, data.currentObject);
                                    }
                                }
                            }
						    else
							    throw new ParserException("Only elements of base type string can use the 'codePage' attribute", data.currentObject);
                        }
					}
					else
						throw new ParserException("Referenced element of 'codePage' attribute not found: " + data.currentValue, data.currentObject);
				}
				else
					throw new ParserException("Elements in any other container than sequence must not use the 'codePage' attribute", data.currentObject);
			}

            return (true);
        }

        public IRootObject Root
        {
            set { }
        }
        #endregion

    }
}
