/*
 * A typed list of ShoppingItem objects on top of CollectionBase, with its own enumerator. Indexer,
 * Add, Insert, Remove, Contains and IndexOf pass straight to InnerList. GetEnumerator hands out a
 * cursor that reads through the collection's indexer, so it sees the live list rather than a copy.
 */
using System;
using System.Collections;

namespace PayPal.Web.Controls {

    public class ShoppingItemCollection : CollectionBase, System.Collections.IEnumerable {
        public ShoppingItemCollection(){
        }

        public bool IsReadOnly {
            get { return false; }
        }

        public ShoppingItem this[int index] {
            // The cast fails if InnerList holds any other type of object.
            get { return( (ShoppingItem) InnerList[index]); }
            set { InnerList[index] = value; }
        }

        public void Insert(int index, ShoppingItem value) {
            InnerList.Insert(index,value);
        }

        public void Remove(ShoppingItem value) {
            InnerList.Remove(value);
        }

        public bool Contains(ShoppingItem value) {
            return InnerList.Contains(value);
        }

        public int IndexOf(ShoppingItem value) {
            return( InnerList.IndexOf(value) );
        }

        public int Add(ShoppingItem value) {
            return( InnerList.Add(value) );
        }

        public bool IsFixedSize {
            get { return false; }
        }

        public System.Collections.IEnumerator GetEnumerator() {
            return new ShoppingItemEnumerator(this);
        }

        public class ShoppingItemEnumerator : System.Collections.IEnumerator {
            /// <summary>
            /// Counts the items already passed, so Current reads position _nIndex - 1; at zero,
            /// before the first MoveNext or after Reset, Current is out of range.
            /// </summary>
            private int _nIndex;
            private ShoppingItemCollection _collection;

            internal ShoppingItemEnumerator(ShoppingItemCollection col){
                _collection = col;
                _nIndex = 0;
            }

            public void Reset(){
                _nIndex = 0;
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return( _collection[_nIndex - 1] );
                }
            }

            public ShoppingItem Current {
                get {
                    return( _collection [_nIndex - 1] );
                }
            }


            public bool MoveNext() {
                // With three items, MoveNext returns true three times, moving Current over
                // positions 0 to 2, then returns false.
                if( _collection.InnerList.Count == _nIndex ) {
                    return false;
                }
                _nIndex++;
                return true;
            }
        }
    }
}
