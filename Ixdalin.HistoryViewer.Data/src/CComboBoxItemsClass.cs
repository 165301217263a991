using System;

namespace Ixdalin.HistoryViewer.Data
{
   /// <summary>
   /// This class is used to show or save data in combo box.
   /// </summary>
   public class CComboBoxItemsClass
   {
      private object m_oDisplayObject;
      /// <summary>
      /// SaveObject has no setter, so the saved value is fixed at construction, while DisplayObject
      /// can change.
      /// </summary>
      private object m_oSaveObject;
      /// <summary>
      /// Gets or sets Display Object
      /// </summary>
      public object DisplayObject
      {
         get
         {
            return m_oDisplayObject;
         }
         set
         {
            m_oDisplayObject = value;
         }
      }
      /// <summary>
      /// Gets Save Object
      /// </summary>
      public object SaveObject
      {
         get
         {
            return m_oSaveObject;
         }
      }

      /// <summary>
      /// Load function for CComboBoxItems
      /// </summary>
      /// <param name="oDisplay">Display Object</param>
      /// <param name="oSave">Save Object</param>
      public CComboBoxItemsClass(object oDisplay, object oSave)
      {
         m_oDisplayObject = oDisplay;
         m_oSaveObject = oSave;
      }

      /// <summary>
      /// This function is used to Convert to string 
      /// </summary>
      /// <returns>string</returns>
      public override string ToString()
      {
         // Falls back to the type name when DisplayObject is null or its ToString throws, so the
         // combo box never shows an exception.
         try
         {
            return m_oDisplayObject.ToString();
         }
         catch(NullReferenceException)
         {
            return base.ToString();
         }
         catch(Exception)
         {
            return base.ToString();
         }
      }

      /// <summary>
      /// This function is used to compare two object of type CComboBoxItemsClass
      /// </summary>
      /// <param name="oValue1">object of type CComboBoxItemsClass</param>
      /// <param name="oValue2">object of type CComboBoxItemsClass</param>
      /// <returns>bool</returns>
      public static bool operator ==(CComboBoxItemsClass oValue1, CComboBoxItemsClass oValue2)
      {
         // The comparison path is chosen by the runtime type of the left operand's SaveObject
         // only. Both operands must be non-null, and so must the left SaveObject, because the null
         // cases are not handled.
         if(oValue1.SaveObject is string)
         {
            // String path: both saved values are compared as text with ordinal, case-sensitive
            // Equals. For example, a string "5" equals an int 5 on the right, because 5.ToString()
            // is "5".
            if(oValue1.SaveObject.ToString().Equals(oValue2.SaveObject.ToString()))
            {
               return true;
            }
            else
            {
               return false;
            }
         }
         else if(oValue1.SaveObject is int)
         {
            // Int path: the right operand is parsed from its text, so an int 7 equals a string
            // "7", and any right value that does not parse gives false.
            int iValue1;
            int iValue2;
            try
            {
               iValue1 = int.Parse(oValue1.SaveObject.ToString());
               iValue2 = int.Parse(oValue2.SaveObject.ToString());
            }
            catch(ArgumentNullException)
            {
               return false;
            }
            catch(FormatException)
            {
               return false;
            }
            catch(OverflowException)
            {
               return false;
            }
            catch
            {
               return false;
            }

            if(iValue1 == iValue2)
            {
               return true;
            }
            else
            {
               return false;
            }
         }
         else
         {
            // For any other type, the comparison uses the left object's Equals override.
            if(oValue1.SaveObject.Equals(oValue2.SaveObject) == true)
            {
               return true;
            }
            else
            {
               return false;
            }
         }
      }

      /// <summary>
      /// This function is used to compare two object of type CComboBoxItemsClass
      /// </summary>
      /// <param name="oValue1">object of type CComboBoxItemsClass</param>
      /// <param name="oValue2">object of type CComboBoxItemsClass</param>
      /// <returns>bool</returns>
      public static bool operator !=(CComboBoxItemsClass oValue1, CComboBoxItemsClass oValue2)
      {
         // Mirrors operator == branch by branch with the results inverted, so any change to one
         // operator must be made to the other.
         if(oValue1.SaveObject is string)
         {
            if(oValue1.SaveObject.ToString().Equals(oValue2.SaveObject.ToString()))
            {
               return false;
            }
            else
            {
               return true;
            }
         }
         else if(oValue1.SaveObject is int)
         {
            int iValue1;
            int iValue2;
            try
            {
               iValue1 = int.Parse(oValue1.SaveObject.ToString());
               iValue2 = int.Parse(oValue2.SaveObject.ToString());
            }
            catch(ArgumentNullException)
            {
               return true;
            }
            catch(FormatException)
            {
               return true;
            }
            catch(OverflowException)
            {
               return true;
            }
            catch
            {
               return true;
            }

            if(iValue1 == iValue2)
            {
               return false;
            }
            else
            {
               return true;
            }
         }
         else
         {
            if(oValue1.SaveObject.Equals(oValue2.SaveObject) == true)
            {
               return false;
            }
            else
            {
               return true;
            }
         }
      }
   }
}
