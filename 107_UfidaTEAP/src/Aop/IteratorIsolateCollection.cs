/*
 * Wraps any enumerable so that each GetEnumerator call first reads every element of the source
 * into a private list and then iterates over that snapshot. Callers therefore walk a fixed copy of
 * the element references, and changes made to the source during the loop do not affect that loop.
 * Reset and repeated passes reuse the same snapshot without touching the source again.
 */
using System.Collections;

namespace Ufida.T.EAP.Aop {
    /// <summary>
    /// 迭代器隔离集合
    /// </summary>
    public class IteratorIsolateCollection :   IEnumerable {
        private IEnumerable _enumerable = null;
        #region 构造方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="enumerable">要隔离的可枚举集合</param>

        public IteratorIsolateCollection(IEnumerable enumerable) {
            _enumerable = enumerable;
        }
        #endregion
        #region IEnumerable接口
        /// <summary>
        /// 实现IEnumerable接口的GetEnumerator()方法
        /// </summary>
        /// <returns>IEnumerator</returns>
        public IEnumerator GetEnumerator() {
            // A fresh source enumerator is taken on every call, so each returned enumerator
            // reflects the source as it was at that moment.
            IEnumerator enumerator = _enumerable.GetEnumerator();
            return new IteratorIsolateEnumerator(enumerator);
        }
        #endregion
        #region 嵌套类
        /// <summary>
        /// 摘要:返回与原枚举器隔离的、支持简单迭代的枚举器
        /// </summary>
        internal class IteratorIsolateEnumerator : IEnumerator {
            #region 声明成员变量
            private ArrayList items = null;            
            private int currentItem = 0;
            #endregion
            #region 构造方法
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="enumerator">被复制元素的原枚举器</param>

            internal IteratorIsolateEnumerator(IEnumerator enumerator) {
                items = new ArrayList();
                // The whole source is drained here, so all the reading cost is paid before the
                // first MoveNext.
                while (enumerator.MoveNext()) {
                    items.Add(enumerator.Current);
                }
                // Position -1 means before the first element, so callers must call MoveNext before
                // reading Current.
                currentItem = -1;
            }
            #endregion
            #region IEnumerator接口
            /// <summary>
            /// 将枚举器重置为其初始位置
            /// </summary>
            public void Reset() {
                currentItem = -1;
            }
            /// <summary>
            /// 将枚举器推进到集合的下一个元素
            /// </summary>
            public bool MoveNext() {
                // With three items, MoveNext moves the position from -1 to 0, 1 and 2 and returns
                // true each time; at 2, the test 2 < 2 fails and it returns false, staying at 2.
                // An empty list gives -1 < -1 and returns false at once.
                if (currentItem < items.Count - 1) {
                    currentItem++; return true;
                } else {
                    return false;
                }
            }
            /// <summary>
            /// 当前元素
            /// </summary>
            public object Current { get { return items[currentItem]; } }
            #endregion
        }
        #endregion
    }
}
