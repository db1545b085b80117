/*
 * Holds an integer id and an untyped data payload, both set by the constructor.
 */
using UnityEngine;

public class LTEvent {
    public int id;
    public object data;
    
    //constructor
    public LTEvent(int id, object data) {
        this.id = id;
        this.data = data;
    }
}
