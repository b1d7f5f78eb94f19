/*
 * Holds one integer setting whose accepted values are governed by a ValueMap plus an optional
 * extra predicate. Both constructors require a map and start at its initial value through Clear.
 * Later changes go through TrySetValue, which Clone and TakeOver reuse, so a rejected value leaves
 * the current one untouched.
 */
using System;

namespace CmdEditProgram
{
    public class SettingItems : ITakeOverable<SettingItems>, ISettingItems<int>
    {
        public ValueMap Range { get; private set; }
        public int Value { get; private set; }
        public Func<int, bool> CheckCaseFunction { get; private set; }
        
        
        public SettingItems(ValueMap valueMap)
        {
            if (valueMap == null)
            {
                throw new ArgumentNullException();
            }
            
            this.Range = valueMap;
            
            this.Clear();
        }
        
        
        public SettingItems(ValueMap valueMap, Func<int, bool> checkCaseFunction)
        {
            if (valueMap == null)
            {
                throw new ArgumentNullException();
            }
            
            this.Range = valueMap;
            this.CheckCaseFunction = checkCaseFunction;
            
            this.Clear();
        }


        public void Clear()
        {
            // Resets to the map's initial value directly, without running the map or predicate
            // checks.
            this.Value = this.Range.InitialValue;
        }
        
        
        public SettingItems Clone()
        {
            SettingItems returnValue = new SettingItems(this.Range, CheckCaseFunction);
            // Value has a private setter, so the copy takes its value through the normal checks.
            returnValue.TrySetValue(this.Value);
            return returnValue;
        }
        
        
        public bool TakeOver(SettingItems copySource)
        {
            // copySource must be non-null; its value is accepted only if it passes this entry's
            // own checks.
            return this.TrySetValue(copySource.Value);
        }


        public bool CanSetValue(int value)
        {
            if (Range != null && this.Range.CanSetValue(value) == false)
            {
                return false;
            }
            
            if (CheckCaseFunction != null && CheckCaseFunction(value) == false)
            {
                return false;
            }
            
            return true;
        }


        public bool TrySetValue(int value)
        {
            // The map writes its cleaned form of the input into cleanedValue, and that form
            // is checked by the predicate below and becomes Value.
            int cleanedValue = 0;
            if (Range != null && this.Range.TrySetValue(ref cleanedValue, value) == false)
            {
                return false;
            }
            
            if (CheckCaseFunction != null && CheckCaseFunction(cleanedValue) == false)
            {
                return false;
            }
            
            this.Value = cleanedValue;
            
            return true;
            
        }
        
        
        public override string ToString()
        {
            return this.Value.ToString();
        }
    }
}
