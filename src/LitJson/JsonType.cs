/*
 * JsonType tags value kinds (object, array, string, four numeric kinds, boolean) with None as 0;
 * WrapperFactory creates an IJsonWrapper.
 */
using System;

namespace LitJson
{
    public enum JsonType
    {
        None = 0,
        Object = 1,
        Array = 2,
        String = 3,
        Int = 4,
        Long = 5,
        Double = 6,
        Single = 7,
        Boolean = 8,
    }

    public delegate IJsonWrapper WrapperFactory();
}
