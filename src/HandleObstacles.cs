/*
 * Turns each listed obstacle's ObstacleForce on or off through m_ActiveFlag. GetReadyTap calls
 * this at round start and on reset, and every entry must carry an ObstacleForce.
 */
using UnityEngine;

public class HandleObstacles : MonoBehaviour {

	public GameObject[] m_ObstacleList;

	public void activateObstacles()
	{
		for( int i = 0; i < m_ObstacleList.Length; i++ )
		{
			m_ObstacleList[i].GetComponent<ObstacleForce>().m_ActiveFlag = true;
		}
	}

	public void deactivateObstacles()
	{
		for( int i = 0; i < m_ObstacleList.Length; i++ )
		{
			m_ObstacleList[i].GetComponent<ObstacleForce>().m_ActiveFlag = false;
		}
	}
}
