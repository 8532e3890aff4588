/*
 * Thin value wrapper around a raw pointer to a tag_d2d_prop, implicitly convertible to and from
 * that pointer and exposed publicly as void*. Copies of the wrapper point at the same target, and
 * the wrapper neither owns, allocates nor checks it.
 */
namespace GenericEngine
{
    public unsafe struct PD2DPROP
    {
        private tag_d2d_prop* m_pProp;

        internal PD2DPROP(tag_d2d_prop* pProp)
        {
            m_pProp = pProp;
        }

        public PD2DPROP(void* pProp)
        {
            m_pProp = (tag_d2d_prop*)pProp;
        }

        /// <summary>
        /// The setter accepts any untyped pointer and casts it without validation.
        /// </summary>
        public void* Pointer
        {
            get
            {
                return m_pProp;
            }
            set
            {
                m_pProp = (tag_d2d_prop*)value;
            }
        }

        internal tag_d2d_prop* pProp
        {
            get
            {
                return m_pProp;
            }
            set
            {
                m_pProp = value;
            }
        }

        public static implicit operator PD2DPROP(tag_d2d_prop* pProp)
        {
            return new PD2DPROP(pProp);
        }

        public static implicit operator tag_d2d_prop*(PD2DPROP prop)
        {
            return prop.m_pProp;
        }
    }
}
